/*
 * Translates between the platform's payment action requests and responses and the Template
 * gateway's token, charge, refund, void and status models. A payment starts with MapSinglePayment
 * or MapRecurringPayment building a token request, a CardTokenResponse then feeds MapCharge, and
 * Map turns the gateway's ChargeResponse back into a platform response. Capture, refund and void
 * requests are mapped out and their responses mapped back, keeping the raw gateway object as
 * Content. Each outgoing charge, capture, refund and void carries the webhook address for the
 * current environment.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.CapturePayment;
using Valviro.Connector.Core.Actions.GetTransaction;
using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Actions.ProcessRefund;
using Valviro.Connector.Core.Actions.VoidPayment;
using Valviro.Connector.Template.Models;
using Valviro.Connector.Template.Models.Charge;
using Valviro.Connector.Template.Models.CheckStatus;
using Valviro.Connector.Template.Models.Refunds;
using Valviro.Connector.Template.Models.Tokens;
using Valviro.Connector.Template.Models.Void;
using Post = Valviro.Connector.Template.Models.Post;
using Redirect = Valviro.Connector.Template.Models.Redirect;

namespace Valviro.Connector.Template.Helpers;

public static class Mapper
{
    /// <summary>
    /// Map Process Payment Request to Template Card Token Request
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static CardTokenRequest MapSinglePayment(this ProcessPaymentRequest request)
    {
        // Only client_ip is null-guarded; the card fields are read directly, so Payment and Card
        // must be present. CVV and card number are sent as numbers, so they must hold digits only.
        return new CardTokenRequest
        {
            client_ip = request.Order?.Customer?.IpAddress,
            card = new CardTokenRequestObject
            {
                address = new Address(),
                cvc = Convert.ToInt32(request.Payment.Card.CVV),
                exp_month = request.Payment.Card.ExpiryMonth,
                exp_year = request.Payment.Card.ExpiryYear,
                name = request.Payment.Card.CardHolder,
                number = Convert.ToInt64(request.Payment.Card.CardNumber)
            }
        };
    }

    /// <summary>
    /// Map Process Payment Request to Template Saved Card Token Request
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static SavedCardTokenRequest MapRecurringPayment(this ProcessPaymentRequest request)
    {
        // PreviousPaymentId must hold the card id and customer id joined by "&&": "card_1&&cus_9"
        // gives card_id card_1 and customer_id cus_9. Without the separator, value[1] throws
        // IndexOutOfRangeException.
        var value = request.Payment.PreviousPaymentId.Split("&&");
        return new SavedCardTokenRequest
        {
            client_ip = request.Order?.Customer?.IpAddress,
            saved_card = new Saved_Card
            {
                card_id = value[0],
                customer_id = value[1]
            }
        };
    }

    /// <summary>
    /// Map Process Payment to Template Charge Request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cardToken"></param>
    /// <returns></returns>
    public static ChargeRequest MapCharge(
        this ProcessPaymentRequest request,
        CardTokenResponse cardToken,
        bool isRecurring = true
    )
    {
        // isRecurring defaults to true, so callers must pass false for a first card payment. A
        // first payment asks for 3-D Secure, asks the gateway to save the card and sends the
        // customer's email and names. A recurring one sends none of these and names the customer
        // only by the id after "&&" in PreviousPaymentId, the same split MapRecurringPayment uses.
        // The reference carries the platform transaction id, which Map(CheckStatusResponse) later
        // returns as Id.
        return new ChargeRequest
        {
            Amount = Convert.ToInt32(request.Order.TotalAmount),
            Currency = request.Order.Currency,
            ThreeDSecure = !isRecurring,
            Save_card = !isRecurring,
            Description = request.Order.Description,
            Customer = new Customer
            {
                email = isRecurring
                    ? null
                    : request.Order.Customer.Email,
                first_name = isRecurring
                    ? null
                    : request.Order.Customer.FirstName,
                last_name = isRecurring
                    ? null
                    : request.Order.Customer.LastName,
                id = isRecurring
                    ? request?.Payment?.PreviousPaymentId?.Split("&&")[1]
                    : null
            },
            Reference = new Reference
            {
                transaction = request.Payment.ValviroTransactionId.ToString(),
                order = request.Payment.PassThrough
            },
            Source = new Source
            {
                Id = cardToken.id
            },
            Redirect = new Redirect
            {
                Url = request.SuccessUrl
            },
            Post = new Post
            {
                Url = Environment.GetWebhookEnvironmentUrl()
            }
        };
    }

    /// <summary>
    /// Map Capture Payment to Template Charge Request
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static ChargeRequest MapCapture(this CapturePaymentRequest request)
    {
        // Capture reuses the charge model. Source.Id is the earlier charge's TransactionId, and
        // only amount, currency, reference and webhook are set, leaving 3-D Secure, customer and
        // redirect unset.
        return new ChargeRequest
        {
            Amount = Convert.ToInt32(request.Amount),
            Currency = request.Currency,
            Reference = new Reference { transaction = request.Reference },
            Source = new Source { Id = request.TransactionId },
            Post = new Post { Url = Environment.GetWebhookEnvironmentUrl() }
        };
    }

    /// <summary>
    /// Map Template Charge Response to Capture Payment Response
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public static CapturePaymentResponse MapCaptureResponse(
        this ChargeResponse response
    )
    {
        // Status code and message come from the gateway's nested response object;
        // ExternalPaymentId is the gateway charge id.
        return new CapturePaymentResponse
        {
            Content = response,
            ActionStatus = new Status
                { Code = response.response.code, Message = response.response.message },
            ExternalPaymentId = response.id
        };
    }

    /// <summary>
    /// Map Template Charge Response to Process Payment Response 
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public static ProcessPaymentResponse Map(
        this ChargeResponse response
    )
    {
        // ThreeDS tells the caller where to send the payer and whether that step is required,
        // taken from the gateway's transaction url and threeDSecure flag. ExternalTokenReference
        // is the gateway customer id, or null when the response has no customer.
        return new ProcessPaymentResponse
        {
            Content = response,
            ActionStatus = new Status
                { Code = response.response.code, Message = response.response.message },
            NextActions = new NextActions()
            {
                ThreeDS = new ThreeDS()
                {
                    Url = response.transaction.url,
                    Required = response.threeDSecure
                }
            },
            ExternalPaymentId = response.id,
            ExternalTokenReference = response.customer?.id
        };
    }

    /// <summary>
    /// Map Template Check Status Response to Get Transaction
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public static GetTransactionResponse Map(this CheckStatusResponse response)
    {
        // Id is the reference transaction, which MapCharge filled with the platform transaction
        // id, so the status maps back to the platform's own record.
        return new GetTransactionResponse
        {
            Id = response.reference.transaction,
            TransactionStatus = new Status { Code = response.response.code, Message = response.response.message }
        };
    }

    /// <summary>
    /// Map Process Refund Request to Template Refund Request
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static RefundRequest Map(this ProcessRefundRequest request)
    {
        // Amount is nullable on the request, and .Value throws InvalidOperationException when it
        // is null. The refund targets the gateway charge through ConnectorTransactionId.
        return new RefundRequest
        {
            Amount = request.Amount.Value,
            ChargeId = request.ConnectorTransactionId,
            Currency = request.Currency,
            Reason = request.Reason,
            Post = new Post { Url = Environment.GetWebhookEnvironmentUrl() }
        };
    }

    /// <summary>
    /// Map Template Refund Response to Process Refund Response
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public static ProcessRefundResponse Map(this RefundResponse response)
    {
        // Unlike charge responses, refund status code and message are top-level fields of the
        // gateway response.
        return new ProcessRefundResponse
        {
            Content = response,
            ActionStatus = new Status
                { Code = response.Code, Message = response.Message }
        };
    }

    /// <summary>
    /// Map Void Payment Request to Tempalte Void Request
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public static VoidRequest Map(this VoidPaymentRequest request)
    {
        // The void targets the gateway charge by the request's TransactionId.
        return new VoidRequest
        {
            ChargeId = request.TransactionId,
            Post = new Post { Url = Environment.GetWebhookEnvironmentUrl() }
        };
    }

    /// <summary>
    /// Map Template Void Response to Void Payment Response
    /// </summary>
    /// <param name="response"></param>
    /// <returns></returns>
    public static VoidPaymentResponse Map(this VoidResponse response)
    {
        return new VoidPaymentResponse
        {
            Content = response,
            ActionStatus = new Status
                { Code = response.Code, Message = response.Message }
        };
    }
}
