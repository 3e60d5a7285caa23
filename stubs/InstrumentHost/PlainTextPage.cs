// Stands in for the instrument's server (the robot's own web service, which cannot be had): the
// plain page its HTTP address answers to a GET, "?version", which 011's client reads before it
// connects (RemotePalPlusMachineService.CheckAvailability): a first line it skips, then
// "Version:<protocol version>". The page shares the address and binding of the machine web
// service; its reply goes out as plain text past the binding's SOAP encoder.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace InstrumentHost
{
    [ServiceContract(Namespace = "http://api.example/pal3/api/v1/")]
    internal interface IPlainTextPage
    {
        /// <summary>
        /// Answers every message no operation of the other contracts at the address takes: the
        /// GET requests.
        /// </summary>
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Get(Message request);
    }

    /// <summary>
    /// Lets the operations of the other contracts at the page's address take their messages
    /// first: the page takes only what none of them takes.
    /// </summary>
    internal sealed class PlainTextPageBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.FilterPriority = -1;
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    /// <summary>
    /// Wraps the message encoding of a binding: a message carrying the text property is written
    /// as that text; every other message goes to the binding's own encoder.
    /// </summary>
    internal sealed class PlainTextReplyEncodingBindingElement : MessageEncodingBindingElement
    {
        /// <summary>
        /// The name of the message property holding the plain text of a reply.
        /// </summary>
        internal const string TextProperty = "InstrumentHost.PlainText";

        private readonly MessageEncodingBindingElement inner;

        public PlainTextReplyEncodingBindingElement(MessageEncodingBindingElement inner)
        {
            if (inner == null)
            {
                throw new ArgumentNullException("inner");
            }
            this.inner = inner;
        }

        /// <summary>
        /// The given binding with its message encoding wrapped.
        /// </summary>
        internal static Binding Wrap(Binding binding)
        {
            var custom = new CustomBinding(binding);
            var encoding = custom.Elements.Find<MessageEncodingBindingElement>();
            custom.Elements[custom.Elements.IndexOf(encoding)] = new PlainTextReplyEncodingBindingElement(encoding);
            return custom;
        }

        /// <summary>
        /// A reply of the given text and HTTP status, written as plain text.
        /// </summary>
        internal static Message CreateReply(string text, HttpStatusCode statusCode)
        {
            var reply = Message.CreateMessage(MessageVersion.None, null);
            reply.Properties[TextProperty] = text;
            var http = new HttpResponseMessageProperty { StatusCode = statusCode };
            http.Headers[HttpResponseHeader.ContentType] = "text/plain; charset=utf-8";
            reply.Properties[HttpResponseMessageProperty.Name] = http;
            return reply;
        }

        public override MessageVersion MessageVersion
        {
            get { return inner.MessageVersion; }
            set { inner.MessageVersion = value; }
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new EncoderFactory(inner.CreateMessageEncoderFactory());
        }

        public override BindingElement Clone()
        {
            return new PlainTextReplyEncodingBindingElement((MessageEncodingBindingElement)inner.Clone());
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return inner.GetProperty<T>(context);
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            return context.CanBuildInnerChannelListener<TChannel>();
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        private sealed class EncoderFactory : MessageEncoderFactory
        {
            private readonly MessageEncoder encoder;

            public EncoderFactory(MessageEncoderFactory inner)
            {
                encoder = new Encoder(inner.Encoder);
            }

            public override MessageEncoder Encoder
            {
                get { return encoder; }
            }

            public override MessageVersion MessageVersion
            {
                get { return encoder.MessageVersion; }
            }
        }

        private sealed class Encoder : MessageEncoder
        {
            private readonly MessageEncoder inner;

            public Encoder(MessageEncoder inner)
            {
                this.inner = inner;
            }

            public override string ContentType
            {
                get { return inner.ContentType; }
            }

            public override string MediaType
            {
                get { return inner.MediaType; }
            }

            public override MessageVersion MessageVersion
            {
                get { return inner.MessageVersion; }
            }

            public override bool IsContentTypeSupported(string contentType)
            {
                return inner.IsContentTypeSupported(contentType);
            }

            public override T GetProperty<T>()
            {
                return inner.GetProperty<T>();
            }

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                return inner.ReadMessage(buffer, bufferManager, contentType);
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                return inner.ReadMessage(stream, maxSizeOfHeaders, contentType);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                object text;
                if (message.Properties.TryGetValue(TextProperty, out text))
                {
                    var bytes = Encoding.UTF8.GetBytes((string)text);
                    stream.Write(bytes, 0, bytes.Length);
                    return;
                }
                inner.WriteMessage(message, stream);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                object text;
                if (message.Properties.TryGetValue(TextProperty, out text))
                {
                    var bytes = Encoding.UTF8.GetBytes((string)text);
                    var buffer = bufferManager.TakeBuffer(messageOffset + bytes.Length);
                    Array.Copy(bytes, 0, buffer, messageOffset, bytes.Length);
                    return new ArraySegment<byte>(buffer, messageOffset, bytes.Length);
                }
                return inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
            }
        }
    }
}
