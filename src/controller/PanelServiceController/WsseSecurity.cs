using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;

namespace SELLELOR.Controller.PanelServiceController
{
    /// <summary>
    /// WS-Security header carrying the logged-in user token.
    /// </summary>
    public static class WsseSecurity
    {
        /// <summary>
        /// This namespace is used both for the Security header element and for the UsernameToken
        /// and Username elements written inside it.
        /// </summary>
        public const string Namespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        /// <summary>
        /// AsyncLocal keeps one open scope per async flow, so concurrent flows do not dispose each
        /// other's scopes.
        /// </summary>
        private static readonly AsyncLocal<OperationContextScope> scope = new AsyncLocal<OperationContextScope>();

        /// <summary>
        /// Adds a Security header with the token to the following calls on the channel.
        /// The OperationContextScope is left open so that it stays in force for those calls,
        /// and is closed when the next header is attached in the same flow.
        /// </summary>
        public static void AttachSecurityHeader(string token, IContextChannel channel)
        {
            // The previous scope is disposed first so the context it replaced comes back. Without
            // this, scopes would nest and pile up with every call.
            scope.Value?.Dispose();
            scope.Value = new OperationContextScope(channel);
            // The header goes onto the context that the new scope has just made current. Every
            // call on this channel in the same flow carries it until the next attach.
            OperationContext.Current.OutgoingMessageHeaders.Add(new SecurityHeader(token));
        }

        private class SecurityHeader : MessageHeader
        {
            private readonly string token;

            public SecurityHeader(string token)
            {
                this.token = token;
            }

            public override string Name { get { return "Security"; } }

            public override string Namespace { get { return WsseSecurity.Namespace; } }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // Only the Username element is written, and it carries the token. No password
                // element is sent in this header.
                writer.WriteStartElement("wsse", "UsernameToken", WsseSecurity.Namespace);
                writer.WriteElementString("wsse", "Username", WsseSecurity.Namespace, token);
                writer.WriteEndElement();
            }
        }
    }
}
