// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// Client transactions (retransmission and timeout) and the in-order delivery of callbacks.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace pjsua2xamarin.pjsua2
{
    /// <summary>
    /// A client transaction over UDP: retransmits from T1 doubling (non-INVITE capped at T2) and
    /// times out after 64*T1. Handlers run without the stack lock.
    /// </summary>
    internal sealed class ClientTx
    {
        internal readonly string Key;
        private readonly SipMessage request;
        private readonly IPEndPoint dst;
        private readonly Action<SipMessage> onResponse;
        private readonly Action onTimeout;
        private Timer retransmitTimer, timeoutTimer;
        private int interval = SipStack.T1;
        private bool provisional, final;
        private SipMessage ack; // for a final INVITE response >= 300

        internal ClientTx(SipMessage request, IPEndPoint dst, Action<SipMessage> onResponse, Action onTimeout)
        {
            this.request = request;
            Key = request.Branch + " " + request.Method;
            this.dst = dst;
            this.onResponse = onResponse;
            this.onTimeout = onTimeout;
        }

        private bool IsInvite => request.Method == "INVITE";

        /// <summary>Call with the stack lock held.</summary>
        internal void Start()
        {
            SipStack.Send(request, dst);
            retransmitTimer = SipStack.After(interval, Retransmit);
            timeoutTimer = SipStack.After(SipStack.TimeoutMs, TimedOut);
        }

        private void Retransmit()
        {
            lock (SipStack.Lock)
            {
                if (final || (IsInvite && provisional) || !SipStack.Transactions.ContainsKey(Key))
                {
                    return;
                }
                SipStack.Send(request, dst);
                interval = IsInvite ? interval * 2 : Math.Min(interval * 2, SipStack.T2);
                retransmitTimer.Change(interval, Timeout.Infinite);
            }
        }

        private void TimedOut()
        {
            lock (SipStack.Lock)
            {
                if (final || (IsInvite && provisional) || !SipStack.Transactions.Remove(Key))
                {
                    return; // answered, or dropped by libDestroy
                }
                final = true;
            }
            onTimeout();
        }

        internal void Receive(SipMessage response)
        {
            lock (SipStack.Lock)
            {
                if (response.Status < 200)
                {
                    if (final)
                    {
                        return;
                    }
                    provisional = true;
                }
                else if (!final)
                {
                    final = true;
                    if (IsInvite && response.Status >= 300)
                    {
                        // RFC 3261 17.1.1.3: the ACK of a failure response is part of the transaction.
                        ack = SipMessage.Request("ACK", request.Uri)
                            .Add("Via", request.Get("Via"))
                            .Add("Max-Forwards", "70")
                            .Add("From", request.Get("From"))
                            .Add("To", response.Get("To"))
                            .Add("Call-ID", request.CallId)
                            .Add("CSeq", request.CSeqNumber + " ACK")
                            .Add("User-Agent", SipStack.UserAgent);
                        SipStack.Send(ack, dst);
                    }
                    // Kept a while to absorb retransmitted final responses, then forgotten.
                    timeoutTimer.Dispose();
                    timeoutTimer = SipStack.After(SipStack.TimeoutMs, () => { lock (SipStack.Lock) SipStack.Transactions.Remove(Key); });
                }
                else
                {
                    // A retransmitted final response: failures are ACKed again here; an INVITE 2xx
                    // goes to the call, which sends its ACK again.
                    if (ack != null)
                    {
                        SipStack.Send(ack, dst);
                    }
                    if (!(IsInvite && response.Status < 300))
                    {
                        return;
                    }
                }
            }
            onResponse(response);
        }
    }

    /// <summary>
    /// Delivers an object's callbacks one at a time and in order, without the stack lock: events are
    /// posted with the lock held, then drained by whichever thread is not already draining.
    /// </summary>
    internal sealed class Notifier
    {
        private readonly Queue<(Action apply, Action fire)> queue = new Queue<(Action, Action)>();
        private bool draining;

        /// <summary>Call with the stack lock held; apply runs under the lock right before fire runs without it.</summary>
        internal void Post(Action apply, Action fire)
        {
            queue.Enqueue((apply, fire));
        }

        /// <summary>Call without the stack lock.</summary>
        internal void Drain()
        {
            lock (SipStack.Lock)
            {
                if (draining)
                {
                    return;
                }
                draining = true;
            }
            while (true)
            {
                Action fire;
                lock (SipStack.Lock)
                {
                    if (queue.Count == 0)
                    {
                        draining = false;
                        return;
                    }
                    var next = queue.Dequeue();
                    next.apply?.Invoke();
                    fire = next.fire;
                }
                SipStack.Safe(fire);
            }
        }
    }
}
