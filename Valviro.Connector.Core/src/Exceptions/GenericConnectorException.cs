/*
 * Concrete exception with a caller-chosen code; a null code becomes unknown_error, and the status
 * is 500.
 */
using System;

namespace Valviro.Connector.Core.Exceptions;

public class GenericConnectorException : BaseException
{
    public GenericConnectorException(string message, string code, Exception innerException = null)
        : base(message, code, innerException) { }
}
