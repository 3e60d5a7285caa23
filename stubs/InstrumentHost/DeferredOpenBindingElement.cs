// Stands in for the instrument's server (the robot's own web service, which cannot be had): its
// Net.TCP channels. Mono's WCF opens each accepted Net.TCP channel (reading the client's preamble)
// in its accept loop, one at a time, and Mono's client connects when a channel is created, not
// when it is first used: 011's client creates channels it uses later (the activity channel, the
// event channel), so the next client channel would wait behind them. The server opens each
// accepted channel when it first receives on it instead, so the accept loop goes on.
using System;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace InstrumentHost
{
    internal sealed class DeferredOpenBindingElement : BindingElement
    {
        /// <summary>
        /// The given binding with the element placed right above its transport.
        /// </summary>
        internal static Binding Wrap(Binding binding)
        {
            var custom = new CustomBinding(binding);
            custom.Elements.Insert(custom.Elements.Count - 1, new DeferredOpenBindingElement());
            return custom;
        }

        public override BindingElement Clone()
        {
            return new DeferredOpenBindingElement();
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            return context.CanBuildInnerChannelListener<TChannel>();
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            var inner = context.BuildInnerChannelListener<TChannel>();
            if (typeof(TChannel) == typeof(IDuplexSessionChannel))
            {
                return (IChannelListener<TChannel>)(object)new Listener((IChannelListener<IDuplexSessionChannel>)inner);
            }
            return inner;
        }

        /// <summary>
        /// Runs the work on a thread of its own and completes the returned result with its value.
        /// </summary>
        private static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            var completion = new TaskCompletionSource<T>(state);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    completion.SetResult(work());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
                if (callback != null)
                {
                    callback(completion.Task);
                }
            }, TaskCreationOptions.LongRunning);
            return completion.Task;
        }

        private static T End<T>(IAsyncResult result)
        {
            var task = (Task<T>)result;
            try
            {
                return task.Result;
            }
            catch (AggregateException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private sealed class Listener : ChannelListenerBase<IDuplexSessionChannel>
        {
            private readonly IChannelListener<IDuplexSessionChannel> inner;

            public Listener(IChannelListener<IDuplexSessionChannel> inner)
            {
                this.inner = inner;
            }

            public override Uri Uri
            {
                get { return inner.Uri; }
            }

            public override T GetProperty<T>()
            {
                return inner.GetProperty<T>() ?? base.GetProperty<T>();
            }

            private IDuplexSessionChannel Defer(IDuplexSessionChannel channel)
            {
                return channel == null ? null : new Channel(channel, this);
            }

            protected override IDuplexSessionChannel OnAcceptChannel(TimeSpan timeout)
            {
                return Defer(inner.AcceptChannel(timeout));
            }

            protected override IAsyncResult OnBeginAcceptChannel(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginAcceptChannel(timeout, callback, state);
            }

            protected override IDuplexSessionChannel OnEndAcceptChannel(IAsyncResult result)
            {
                return Defer(inner.EndAcceptChannel(result));
            }

            protected override bool OnWaitForChannel(TimeSpan timeout)
            {
                return inner.WaitForChannel(timeout);
            }

            protected override IAsyncResult OnBeginWaitForChannel(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginWaitForChannel(timeout, callback, state);
            }

            protected override bool OnEndWaitForChannel(IAsyncResult result)
            {
                return inner.EndWaitForChannel(result);
            }

            protected override void OnOpen(TimeSpan timeout)
            {
                inner.Open(timeout);
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginOpen(timeout, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                inner.EndOpen(result);
            }

            protected override void OnClose(TimeSpan timeout)
            {
                inner.Close(timeout);
            }

            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginClose(timeout, callback, state);
            }

            protected override void OnEndClose(IAsyncResult result)
            {
                inner.EndClose(result);
            }

            protected override void OnAbort()
            {
                inner.Abort();
            }
        }

        /// <summary>
        /// An accepted channel that opens the transport's channel on its first use.
        /// </summary>
        private sealed class Channel : ChannelBase, IDuplexSessionChannel
        {
            private readonly IDuplexSessionChannel inner;
            private readonly object openSync = new object();
            private bool opened;

            public Channel(IDuplexSessionChannel inner, ChannelManagerBase listener)
                : base(listener)
            {
                this.inner = inner;
            }

            private IDuplexSessionChannel Opened
            {
                get
                {
                    lock (openSync)
                    {
                        if (!opened)
                        {
                            inner.Open();
                            opened = true;
                        }
                    }
                    return inner;
                }
            }

            public IDuplexSession Session
            {
                get { return Opened.Session; }
            }

            public EndpointAddress LocalAddress
            {
                get { return inner.LocalAddress; }
            }

            public EndpointAddress RemoteAddress
            {
                get { return inner.RemoteAddress; }
            }

            public Uri Via
            {
                get { return inner.Via; }
            }

            public override T GetProperty<T>()
            {
                return inner.GetProperty<T>();
            }

            public void Send(Message message)
            {
                Opened.Send(message);
            }

            public void Send(Message message, TimeSpan timeout)
            {
                Opened.Send(message, timeout);
            }

            public IAsyncResult BeginSend(Message message, AsyncCallback callback, object state)
            {
                return BeginSend(message, DefaultSendTimeout, callback, state);
            }

            /// <summary>
            /// Does not use the inner channel's BeginSend, because the inner channel may still need
            /// opening; the Opened step and the send both run blocking on the thread that Begin
            /// starts.
            /// </summary>
            public IAsyncResult BeginSend(Message message, TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Begin(() =>
                {
                    Opened.Send(message, timeout);
                    return true;
                }, callback, state);
            }

            public void EndSend(IAsyncResult result)
            {
                End<bool>(result);
            }

            public Message Receive()
            {
                return Opened.Receive();
            }

            public Message Receive(TimeSpan timeout)
            {
                return Opened.Receive(timeout);
            }

            public IAsyncResult BeginReceive(AsyncCallback callback, object state)
            {
                return BeginReceive(DefaultReceiveTimeout, callback, state);
            }

            public IAsyncResult BeginReceive(TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Like BeginSend, this blocks a thread started by Begin on the inner channel's
                // synchronous Receive instead of using the inner channel's BeginReceive.
                return Begin(() => Opened.Receive(timeout), callback, state);
            }

            public Message EndReceive(IAsyncResult result)
            {
                return End<Message>(result);
            }

            public bool TryReceive(TimeSpan timeout, out Message message)
            {
                return Opened.TryReceive(timeout, out message);
            }

            public IAsyncResult BeginTryReceive(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Begin(() =>
                {
                    Message message;
                    var received = Opened.TryReceive(timeout, out message);
                    return Tuple.Create(received, message);
                }, callback, state);
            }

            public bool EndTryReceive(IAsyncResult result, out Message message)
            {
                var received = End<Tuple<bool, Message>>(result);
                message = received.Item2;
                return received.Item1;
            }

            public bool WaitForMessage(TimeSpan timeout)
            {
                return Opened.WaitForMessage(timeout);
            }

            public IAsyncResult BeginWaitForMessage(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Begin(() => Opened.WaitForMessage(timeout), callback, state);
            }

            public bool EndWaitForMessage(IAsyncResult result)
            {
                return End<bool>(result);
            }

            /// <summary>
            /// Empty, unlike a transport channel's own open, which for Net.TCP reads the client's
            /// preamble: opening this wrapper leaves the inner channel unopened, and the Opened
            /// property opens it on the first Session read, send, receive or wait.
            /// </summary>
            protected override void OnOpen(TimeSpan timeout)
            {
            }

            /// <summary>
            /// Completes on a thread of its own without doing anything, so the asynchronous open
            /// does not open the transport either.
            /// </summary>
            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Begin(() => true, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                End<bool>(result);
            }

            protected override void OnClose(TimeSpan timeout)
            {
                inner.Close(timeout);
            }

            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return inner.BeginClose(timeout, callback, state);
            }

            protected override void OnEndClose(IAsyncResult result)
            {
                inner.EndClose(result);
            }

            protected override void OnAbort()
            {
                inner.Abort();
            }
        }
    }
}
