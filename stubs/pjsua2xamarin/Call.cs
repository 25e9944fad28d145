// Stands in for the SIP library's C# binding (pjsua2xamarin): SIP over UDP only, there is no audio.
// An outgoing call: INVITE with a minimal SDP offer, CANCEL or BYE to hang up, BYE from the peer.
using System;
using System.Net;

namespace pjsua2xamarin.pjsua2
{
    public class Call : IDisposable
    {
        private static readonly string[] stateTexts = { "NULL", "CALLING", "INCOMING", "EARLY", "CONNECTING", "CONFIRMED", "DISCONNCTD" };

        private readonly Account account;
        private readonly Notifier events = new Notifier();
        private readonly AudioMedia audio = new AudioMedia();
        private string callId, localFrom, remoteTo, remoteTarget;
        private int cseq;
        private SipMessage invite, ack;
        private IPEndPoint inviteDst;
        private pjsip_inv_state state;        // the protocol's state
        private bool answered, canceled, byeSent;
        // What getInfo shows: updated as each onCallState is delivered.
        private pjsip_inv_state shownState;
        private pjsip_status_code shownCode;

        /// <summary>
        /// The callId argument is ignored, so a Call here can only make an outgoing call; in pjsua2
        /// a valid id attaches the object to an existing call, such as an incoming one.
        /// </summary>
        public Call(Account acc, int callId = -1)
        {
            account = acc;
        }

        /// <summary>Sends the INVITE; the state becomes CALLING.</summary>
        public void makeCall(string dstUri, CallOpParam prm)
        {
            // The CallOpParam is ignored, so its options, status code, reason and extra headers
            // never reach the INVITE, unlike pjsua2, which applies them.
            SipStack.EnsureOpen();
            lock (SipStack.Lock)
            {
                if (state != pjsip_inv_state.PJSIP_INV_STATE_NULL)
                {
                    throw new InvalidOperationException("this call was already made");
                }
                inviteDst = Sip.EndPointOf(dstUri);
                callId = Sip.NewId(24);
                localFrom = "<" + account.IdUri + ">;tag=" + Sip.NewId(8);
                remoteTo = "<" + dstUri + ">";
                invite = SipStack.NewRequest("INVITE", dstUri, inviteDst, localFrom, remoteTo, callId, ++cseq)
                    .Add("Contact", SipStack.ContactFor(account.User, inviteDst))
                    .Add("Content-Type", "application/sdp");
                invite.Body = Sdp(SipStack.LocalHostPort(inviteDst).Split(':')[0]);
                SipStack.Calls[callId] = this;
                SetState(pjsip_inv_state.PJSIP_INV_STATE_CALLING, 0);
                SipStack.StartTransaction(invite, inviteDst, OnInviteResponse, () => Disconnect(408));
            }
            events.Drain();
        }

        /// <summary>CANCEL while unanswered, BYE once answered; nothing once disconnected.</summary>
        public void hangup(CallOpParam prm)
        {
            // The CallOpParam is ignored here, so a status code or reason set in it is not used,
            // unlike pjsua2.
            lock (SipStack.Lock)
            {
                if (state == pjsip_inv_state.PJSIP_INV_STATE_NULL || state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED || byeSent)
                {
                    return;
                }
                if (answered)
                {
                    SendBye();
                }
                else if (!canceled)
                {
                    canceled = true;
                    SipMessage cancel = SipMessage.Request("CANCEL", invite.Uri)
                        .Add("Via", invite.Get("Via"))
                        .Add("Max-Forwards", "70")
                        .Add("From", localFrom)
                        .Add("To", remoteTo)
                        .Add("Call-ID", callId)
                        .Add("CSeq", invite.CSeqNumber + " CANCEL")
                        .Add("User-Agent", SipStack.UserAgent);
                    SipStack.StartTransaction(cancel, inviteDst, _ => { }, () => { }); // the INVITE's 487 ends the call
                }
            }
        }

        /// <summary>A snapshot of the call as of its latest onCallState.</summary>
        public CallInfo getInfo()
        {
            lock (SipStack.Lock)
            {
                // Only these four fields are filled; the remote and local URIs, durations, last
                // reason and the other CallInfo fields keep their defaults, where pjsua2 fills
                // them from the call.
                return new CallInfo
                {
                    callIdString = callId ?? "",
                    state = shownState,
                    stateText = stateTexts[(int)shownState],
                    lastStatusCode = shownCode,
                };
            }
        }

        /// <summary>The call's one audio port (no audio behind it).</summary>
        public AudioMedia getAudioMedia(int medIdx)
        {
            // The medIdx argument is ignored and the same port always comes back, whereas pjsua2
            // selects the stream by index and reports an error for one that is not active audio.
            return audio;
        }

        public virtual void onCallState(OnCallStateParam prm)
        {
        }

        public void Dispose()
        {
            hangup(new CallOpParam());
        }

        internal void OnBye(SipMessage request)
        {
            SipStack.Respond(request, 200, "OK");
            lock (SipStack.Lock)
            {
                SetState(pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED, 200);
            }
            events.Drain();
        }

        private void OnInviteResponse(SipMessage response)
        {
            lock (SipStack.Lock)
            {
                int code = response.Status;
                if (code < 200)
                {
                    if (code > 100 && !answered)
                    {
                        SetState(pjsip_inv_state.PJSIP_INV_STATE_EARLY, code);
                    }
                }
                else if (code >= 300)
                {
                    // A 401 or 407 challenge also ends the call here, whereas pjsua2 resends the
                    // INVITE with the account's credentials.
                    SetState(pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED, code); // the transaction ACKs it
                }
                else if (ack != null)
                {
                    SipStack.Send(ack, Sip.EndPointOf(remoteTarget)); // a retransmitted 2xx
                }
                else
                {
                    answered = true;
                    remoteTo = response.Get("To");
                    string contact = response.Get("Contact");
                    remoteTarget = contact != null ? Sip.UriOf(contact) : "sip:" + response.Source;
                    IPEndPoint dst = Sip.EndPointOf(remoteTarget);
                    ack = SipStack.NewRequest("ACK", remoteTarget, dst, localFrom, remoteTo, callId, invite.CSeqNumber);
                    SipStack.Send(ack, dst);
                    SetState(pjsip_inv_state.PJSIP_INV_STATE_CONNECTING, code);
                    SetState(pjsip_inv_state.PJSIP_INV_STATE_CONFIRMED, code);
                    if (canceled)
                    {
                        SendBye(); // answered while our CANCEL was on its way
                    }
                }
            }
            events.Drain();
        }

        // With the stack lock held.
        private void SendBye()
        {
            byeSent = true;
            IPEndPoint dst = Sip.EndPointOf(remoteTarget);
            SipMessage bye = SipStack.NewRequest("BYE", remoteTarget, dst, localFrom, remoteTo, callId, ++cseq);
            SipStack.StartTransaction(bye, dst, response => Disconnect(response.Status), () => Disconnect(408));
        }

        private void Disconnect(int code)
        {
            if (code < 200)
            {
                return;
            }
            lock (SipStack.Lock)
            {
                SetState(pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED, code);
            }
            events.Drain();
        }

        // With the stack lock held: moves to a state and queues its onCallState. Nothing follows DISCONNCTD.
        private void SetState(pjsip_inv_state next, int code)
        {
            if (state == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
            {
                return;
            }
            state = next;
            if (next == pjsip_inv_state.PJSIP_INV_STATE_DISCONNECTED)
            {
                SipStack.Calls.Remove(callId);
            }
            // The callback gets an empty OnCallStateParam, whereas pjsua2 fills its event with
            // what triggered the state change.
            events.Post(() => { shownState = next; shownCode = (pjsip_status_code)code; },
                        () => onCallState(new OnCallStateParam()));
        }

        /// <summary>The minimal SDP offer: one PCMU audio stream (nothing listens on its port).</summary>
        private static string Sdp(string ip)
        {
            string session = DateTime.UtcNow.Ticks.ToString();
            return "v=0\r\n" +
                   "o=- " + session + " " + session + " IN IP4 " + ip + "\r\n" +
                   "s=pjsua2xamarin\r\n" +
                   "c=IN IP4 " + ip + "\r\n" +
                   "t=0 0\r\n" +
                   "m=audio 4000 RTP/AVP 0\r\n" +
                   "a=rtpmap:0 PCMU/8000\r\n" +
                   "a=sendrecv\r\n";
        }
    }
}
