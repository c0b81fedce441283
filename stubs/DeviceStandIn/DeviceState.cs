// A stand-in for the multifunction device (not the device's own code): what both of its services share.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using Microsoft.AspNetCore.Http;
using SoapCore.Extensibility;
using SoapCore.ServiceModel;

namespace DeviceStandIn
{
    /// <summary>A SOAP fault the device answers with: Sender, with this subcode and reason.</summary>
    public class DeviceFault : Exception
    {
        public DeviceFault(string subCode, string reason) : base(reason) { SubCode = subCode; }

        public string SubCode { get; private set; }
    }

    /// <summary>The settings, the live login tokens, and the token the current request carries.</summary>
    public class DeviceState
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string TokenKey = "wsse-token";
        private readonly ConcurrentDictionary<string, bool> tokens = new ConcurrentDictionary<string, bool>();
        private readonly IHttpContextAccessor http;

        public DeviceState(DeviceOptions options, IHttpContextAccessor http)
        {
            Options = options;
            this.http = http;
        }

        public DeviceOptions Options { get; private set; }

        public bool AuthenticationOn { get { return Options.Auth != "off"; } }

        public string IssueToken()
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = true;
            return token;
        }

        public bool IsLive(string token)
        {
            return token != null && tokens.ContainsKey(token);
        }

        public bool EndToken(string token)
        {
            return token != null && tokens.TryRemove(token, out _);
        }

        /// <summary>The token of the request's Security header, or null.</summary>
        public string RequestToken { get { return http.HttpContext?.Items[TokenKey] as string; } }

        /// <summary>With authentication on, a call without a live token is refused by a fault.</summary>
        public void RequireToken()
        {
            if (!AuthenticationOn)
            {
                return;
            }
            string token = RequestToken;
            if (token == null)
            {
                throw new DeviceFault("NoSecurityToken", "The call carries no security token.");
            }
            if (!IsLive(token))
            {
                throw new DeviceFault("InvalidSecurityToken", "The security token is not valid.");
            }
        }

        public void Print(string line)
        {
            Console.WriteLine(line);
        }

        /// <summary>Reads the Security header's token into the request's items.</summary>
        public class TokenInspector : IMessageInspector2
        {
            private readonly IHttpContextAccessor http;

            public TokenInspector(IHttpContextAccessor http)
            {
                this.http = http;
            }

            public object AfterReceiveRequest(ref Message message, ServiceDescription serviceDescription)
            {
                int i = message.Headers.FindHeader("Security", WsseNamespace);
                if (i >= 0)
                {
                    XmlDictionaryReader reader = message.Headers.GetReaderAtHeader(i);
                    reader.ReadToDescendant("Username", WsseNamespace);
                    http.HttpContext.Items[TokenKey] = reader.ReadElementContentAsString();
                }
                return null;
            }

            public void BeforeSendReply(ref Message reply, ServiceDescription serviceDescription, object correlationState)
            {
            }
        }

        /// <summary>Answers a DeviceFault as a SOAP fault with its subcode and reason.</summary>
        public class FaultTransformer : IFaultExceptionTransformer
        {
            public Message ProvideFault(Exception exception, MessageVersion messageVersion, Message requestMessage, SoapCore.ConcurrentXmlNamespaceLookup xmlNamespaceManager)
            {
                DeviceFault fault = exception as DeviceFault ?? (exception.InnerException as DeviceFault);
                FaultCode code = fault != null
                    ? FaultCode.CreateSenderFaultCode(new FaultCode(fault.SubCode, "urn:sellelor:device:fault"))
                    : new FaultCode("Receiver", "http://www.w3.org/2003/05/soap-envelope");
                MessageFault messageFault = new FaultException(new FaultReason(exception.Message), code, null).CreateMessageFault();
                return Message.CreateMessage(messageVersion, null, new SoapCore.MessageFaultBodyWriter(messageFault, messageVersion));
            }
        }
    }
}
