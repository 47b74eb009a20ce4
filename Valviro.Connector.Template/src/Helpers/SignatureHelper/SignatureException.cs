using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Valviro.Connector.Template.Helpers.SignatureHelper;

/// <summary>
/// Represents errors that occurred in <see cref="SignatureHelper"/>
/// </summary>
public class SignatureException : Exception
{
    /// <summary>
    /// Creates new <see cref="SignatureException"/> instance
    /// </summary>
    public SignatureException()
    {
        // default ctor
    }

    /// <summary>
    /// Creates new <see cref="SignatureException"/> instance.
    /// </summary>
    /// <param name="message"> The error message that explains the reason for the exception.</param>
    public SignatureException(string message) : base(message)
    {
        // extending ctor
    }

    /// <summary>
    /// Creates new <see cref="SignatureException"/> instance.
    /// </summary>
    /// <param name="message"> The error message that explains the reason for the exception.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public SignatureException(string message, Exception innerException) : base(message, innerException)
    {
        // extending ctor
    }

    /// <summary>
    /// Creates new <see cref="SignatureException"/> instance.
    /// </summary>
    /// <param name="info">The <see cref="SerializationInfo"/> will provide the data for throwing an exception.</param>
    /// <param name="context">The contextual information about the source or destination of the exception.
    /// </param>
    /// <exception cref="ArgumentNullException">info is null</exception>
    /// <exception cref="SerializationException">The class name is null or HResult is zero (0)</exception>
    protected SignatureException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // extending ctor
    }

    /// <summary>
    /// Creates new <see cref="SignatureException"/> instance.
    /// </summary>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public SignatureException(Exception innerException) : base(innerException.Message, innerException)
    {
        // extending ctor
    }
}
