internal partial class Module1
{
    internal unsafe static pj.AudioMedia* brp(std.fj* t, uint _Count)
    {
        if (_Count > 9177280U)
        {
            aby();
        }
        var _Size = _Count * 468U;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.AudioMedia*)v1;
    }

    /// <summary>
    /// Same allocation path for an array of 4-byte pointers. The cap 1073741823 is the largest
    /// count whose byte size (4294967292) stays within 32 bits.
    /// </summary>
    internal unsafe static pj.AudioMedia** brs(std.fk* t, uint _Count)
    {
        if (_Count > 1073741823U)
        {
            aby();
        }
        var _Size = _Count * 4;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.AudioMedia**)v1;
    }

    /// <summary>
    /// Transfers the three 4-byte words of _Right into t and then zeroes all three in _Right.
    /// Afterwards t alone holds those values and _Right reads as empty. Copying must come before
    /// zeroing, or t would receive zeros.
    /// </summary>
    internal unsafe static void bru(std.hn* t, std.hn* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Allocates _Count 8-byte entries. The cap 536870911 * 8 = 4294967288 keeps the size within 32
    /// bits, and 512 entries (4096 bytes) is the first count routed to cke.
    /// </summary>
    internal unsafe static pj.Buddy* brw(std.fl* t, uint _Count)
    {
        if (_Count > 536870911U)
        {
            aby();
        }
        var _Size = _Count * 8;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.Buddy*)v1;
    }

    /// <summary>
    /// Pointer-array allocation with the 4-byte stride and 1073741823 cap. A count of 1024 gives
    /// exactly 4096 bytes and so takes the cke branch.
    /// </summary>
    internal unsafe static pj.Buddy** brz(std.fm* t, uint _Count)
    {
        if (_Count > 1073741823U)
        {
            aby();
        }
        var _Size = _Count * 4;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.Buddy**)v1;
    }

    /// <summary>
    /// Same three-word transfer as bru: copy each word from _Right, then clear _Right so it no
    /// longer refers to what t now holds.
    /// </summary>
    internal unsafe static void bsc(std.ho* t, std.ho* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Allocates _Count 32-byte entries. The cap 134217727 * 32 = 4294967264 fits in 32 bits, and
    /// 128 entries is the first count that reaches cke.
    /// </summary>
    internal unsafe static pj.CallMediaInfo* bse(std.fo* t, uint _Count)
    {
        if (_Count > 134217727U)
        {
            aby();
        }
        var _Size = _Count * 32;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.CallMediaInfo*)v1;
    }

    internal unsafe static pj.RtcpFbCap* bsh(std.fp* t, uint _Count)
    {
        if (_Count > 56512727U)
        {
            aby();
        }
        var _Size = _Count * 76;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.RtcpFbCap*)v1;
    }

    /// <summary>
    /// Allocates _Count 52-byte entries, capped at 82595524 because 82595524 * 52 = 4294967248 is
    /// the last product under 2^32.
    /// </summary>
    internal unsafe static pj.SrtpCrypto* bsk(std.fq* t, uint _Count)
    {
        if (_Count > 82595524U)
        {
            aby();
        }
        var _Size = _Count * 52;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.SrtpCrypto*)v1;
    }

    internal unsafe static pj.AuthCredInfo* bsn(std.fr* t, uint _Count)
    {
        if (_Count > 24403223U)
        {
            aby();
        }
        var _Size = _Count * 176;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.AuthCredInfo*)v1;
    }

    /// <summary>
    /// Stores the self-linked node built by cae into the first pointer slot of t, so the structure
    /// starts with only its sentinel node.
    /// </summary>
    internal unsafe static void bsp(std.dj* t)
    {
        *(std.ga**)t = cae((std.he*)t);
    }

    /// <summary>
    /// Runs bfn on t before copying. caf then fills t from _Right using a default copy tag, so the
    /// order matters: t is prepared first and then receives _Right's contents.
    /// </summary>
    internal unsafe static void bsq(std.dj* t, std.dj* _Right, std.dg __unnamed001)
    {
        bfn(t);
        std.dj._Copy_tag _Other_ = default(std.dj._Copy_tag);
        caf(t, _Right, _Other_);
    }

    /// <summary>
    /// Three-word transfer identical to bru: t takes _Right's words, and _Right is zeroed
    /// afterwards.
    /// </summary>
    internal unsafe static void bsr(std.hp* t, std.hp* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Allocates _Count 24-byte entries. The cap 178956970 * 24 = 4294967280 fits 32 bits, and 171
    /// entries (4104 bytes) is the first count sent to cke.
    /// </summary>
    internal unsafe static std.dv* bst(std.fs* t, uint _Count)
    {
        if (_Count > 178956970U)
        {
            aby();
        }
        var _Size = _Count * 24U;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (std.dv*)v1;
    }

    /// <summary>
    /// Allocates _Count 28-byte entries. The cap 153391689 * 28 = 4294967292 is the largest fitting
    /// size.
    /// </summary>
    internal unsafe static pj.SslCertName* bsw(std.ft* t, uint _Count)
    {
        if (_Count > 153391689U)
        {
            aby();
        }
        var _Size = (uint)(_Count * 28);
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.SslCertName*)v1;
    }

    internal unsafe static pj.SipMultipartPart* bsz(std.fu* t, uint _Count)
    {
        if (_Count > 23342213U)
        {
            aby();
        }
        var _Size = _Count * 184;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.SipMultipartPart*)v1;
    }

    /// <summary>
    /// Allocates _Count 88-byte entries, capped at 48806446 (48806446 * 88 = 4294967248).
    /// </summary>
    internal unsafe static pj.SipHeader* btc(std.fv* t, uint _Count)
    {
        if (_Count > 48806446U)
        {
            aby();
        }
        var _Size = _Count * 88;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.SipHeader*)v1;
    }

    internal unsafe static pj.CodecFmtp* btf(std.fw* t, uint _Count)
    {
        if (_Count > 89478485U)
        {
            aby();
        }
        var _Size = _Count * 48;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.CodecFmtp*)v1;
    }

    /// <summary>
    /// Allocates _Count 32-byte entries through the same size-based branch, with the same 134217727
    /// cap as bse.
    /// </summary>
    internal unsafe static pj.MediaFormatVideo* bti(std.fx* t, uint _Count)
    {
        if (_Count > 134217727U)
        {
            aby();
        }
        var _Size = _Count * 32;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.MediaFormatVideo*)v1;
    }

    /// <summary>
    /// Another 32-byte-entry allocation, identical in limits and branching to bti.
    /// </summary>
    internal unsafe static pj.MediaFormatAudio* btl(std.fy* t, uint _Count)
    {
        if (_Count > 134217727U)
        {
            aby();
        }
        var _Size = _Count * 32;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (pj.MediaFormatAudio*)v1;
    }

    /// <summary>
    /// Moves three words from _Right into t and clears _Right, like bru.
    /// </summary>
    internal unsafe static void btn(std.hq* t, std.hq* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Allocates _Count ints (4 bytes each) with the 1073741823 cap. 1024 ints reach the 4096-byte
    /// threshold for cke.
    /// </summary>
    internal unsafe static int* btp(std.fz* t, uint _Count)
    {
        if (_Count > 1073741823U)
        {
            aby();
        }
        var _Size = _Count * 4U;
        void* v1;
        if (_Size >= 4096U)
        {
            v1 = cke(_Size);
        }
        else if (_Size != 0)
        {
            v1 = @new(_Size);
        }
        else
        {
            v1 = (void*)0;
        }
        return (int*)v1;
    }

    /// <summary>
    /// Returns the fixed value 2147483647 whatever t holds.
    /// </summary>
    internal unsafe static uint btr(std.dv* t)
    {
        return 2147483647U;
    }

    /// <summary>
    /// Copies each 72-byte element from [_First, _Last) into _Dest with aqz, advancing both cursors
    /// one element at a time. Returns one past the last written slot, or _Dest unchanged when the
    /// range is empty.
    /// </summary>
    internal unsafe static pj.VideoDevInfo* bvw(pj.VideoDevInfo* _First, pj.VideoDevInfo* _Last, pj.VideoDevInfo* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                aqz(_Dest, _First);
                _Dest = (pj.VideoDevInfo*)((byte*)_Dest + 72);
                _First = (pj.VideoDevInfo*)((byte*)_First + 72);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Moves the pointer range as raw bytes. memmove handles overlapping source and destination.
    /// The result is _Dest advanced by the same byte count, for example 3 pointers give 12 bytes
    /// and _Dest + 12.
    /// </summary>
    internal unsafe static pj.VideoDevInfo** bwa(pj.VideoDevInfo** _First, pj.VideoDevInfo** _Last, pj.VideoDevInfo** _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.VideoDevInfo**)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Element-wise copy of 52-byte items via ayi. Returns the position just past the last written
    /// item.
    /// </summary>
    internal unsafe static pj.CodecInfo* bwe(pj.CodecInfo* _First, pj.CodecInfo* _Last, pj.CodecInfo* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ayi(_Dest, _First);
                _Dest = (pj.CodecInfo*)((byte*)_Dest + 52);
                _First = (pj.CodecInfo*)((byte*)_First + 52);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Raw byte move of a pointer range. Returns _Dest offset by the number of bytes moved.
    /// </summary>
    internal unsafe static pj.CodecInfo** bwi(pj.CodecInfo** _First, pj.CodecInfo** _Last, pj.CodecInfo** _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.CodecInfo**)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Copies 80-byte items one by one through aok. An empty range writes nothing and returns
    /// _Dest.
    /// </summary>
    internal unsafe static pj.AudioDevInfo* bwm(pj.AudioDevInfo* _First, pj.AudioDevInfo* _Last, pj.AudioDevInfo* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                aok(_Dest, _First);
                _Dest = (pj.AudioDevInfo*)((byte*)_Dest + 80);
                _First = (pj.AudioDevInfo*)((byte*)_First + 80);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// memmove of the pointer range. The returned pointer marks the end of the copied block.
    /// </summary>
    internal unsafe static pj.AudioDevInfo** bwq(pj.AudioDevInfo** _First, pj.AudioDevInfo** _Last, pj.AudioDevInfo** _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.AudioDevInfo**)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Copies 32-byte items with ayh, returning the end of the destination run.
    /// </summary>
    internal unsafe static pj.ToneDigitMapDigit* bwu(pj.ToneDigitMapDigit* _First, pj.ToneDigitMapDigit* _Last, pj.ToneDigitMapDigit* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ayh(_Dest, _First);
                _Dest = (pj.ToneDigitMapDigit*)((byte*)_Dest + 32);
                _First = (pj.ToneDigitMapDigit*)((byte*)_First + 32);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// For each 12-byte element, copies only the words at offsets 4 and 8. The word at offset 0 of
    /// every destination element is left as it was. ptr tracks the source's offset-8 word, so the
    /// loop ends when ptr - 8 reaches _Last.
    /// </summary>
    internal unsafe static pj.VideoMedia* bxg(pj.VideoMedia* _First, pj.VideoMedia* _Last, pj.VideoMedia* _Dest)
    {
        if (_First != _Last)
        {
            var ptr = (byte*)_First + 8;
            do
            {
                *(int*)((byte*)_Dest + 4) = *(int*)(ptr - 4);
                *(int*)((byte*)_Dest + 8) = *(int*)ptr;
                // Both cursors advance by one 12-byte element.
                _Dest = (pj.VideoMedia*)((byte*)_Dest + 12);
                ptr += 12;
            } while (ptr - 8 != (byte*)_Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Byte-wise move of an AudioMedia pointer range. Returns _Dest plus the moved byte count.
    /// </summary>
    internal unsafe static pj.AudioMedia** bxo(pj.AudioMedia** _First, pj.AudioMedia** _Last, pj.AudioMedia** _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.AudioMedia**)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Walks 8-byte elements and copies only the word at offset 4. The first word of each
    /// destination element is not written.
    /// </summary>
    internal unsafe static pj.Buddy* bxs(pj.Buddy* _First, pj.Buddy* _Last, pj.Buddy* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)((byte*)_Dest + 4) = *(int*)((byte*)_First + 4);
                _Dest = (pj.Buddy*)((byte*)_Dest + 8);
                _First = (pj.Buddy*)((byte*)_First + 8);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// memmove-based pointer copy. Returns the end of the written region.
    /// </summary>
    internal unsafe static pj.Buddy** bxw(pj.Buddy** _First, pj.Buddy** _Last, pj.Buddy** _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.Buddy**)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Copies 32-byte elements as a single raw block rather than one by one, so no per-element
    /// routine runs. The return value is _Dest plus the block's byte length.
    /// </summary>
    internal unsafe static pj.CallMediaInfo* bya(pj.CallMediaInfo* _First, pj.CallMediaInfo* _Last, pj.CallMediaInfo* _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.CallMediaInfo*)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Copies 76-byte elements through ddc, one per iteration. Returns the end of the destination
    /// range.
    /// </summary>
    internal unsafe static pj.RtcpFbCap* bye(pj.RtcpFbCap* _First, pj.RtcpFbCap* _Last, pj.RtcpFbCap* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ddc(_Dest, _First);
                _Dest = (pj.RtcpFbCap*)((byte*)_Dest + 76);
                _First = (pj.RtcpFbCap*)((byte*)_First + 76);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 52-byte elements with ayf and returns one past the last destination element.
    /// </summary>
    internal unsafe static pj.SrtpCrypto* byi(pj.SrtpCrypto* _First, pj.SrtpCrypto* _Last, pj.SrtpCrypto* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ayf(_Dest, _First);
                _Dest = (pj.SrtpCrypto*)((byte*)_Dest + 52);
                _First = (pj.SrtpCrypto*)((byte*)_First + 52);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 176-byte elements with dct. An empty range returns _Dest untouched.
    /// </summary>
    internal unsafe static pj.AuthCredInfo* bym(pj.AuthCredInfo* _First, pj.AuthCredInfo* _Last, pj.AuthCredInfo* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                dct(_Dest, _First);
                _Dest = (pj.AuthCredInfo*)((byte*)_Dest + 176);
                _First = (pj.AuthCredInfo*)((byte*)_First + 176);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Releases a subtree recursively. Byte 13 of a node is non-zero only for the sentinel that cae
    /// builds, so the walk stops there. For each real node it first releases the subtree at offset
    /// 8, then saves the link at offset 0, and only then frees the node with cjg. The link must be
    /// read before cjg, because the node's memory is handed back afterwards.
    /// </summary>
    internal unsafe static void bys(std.gb* t, std.he* _Al, std.ga* _Rootnode)
    {
        if (*((sbyte*)_Rootnode + 13) == 0)
        {
            do
            {
                bys(t, _Al, *(std.ga**)((byte*)_Rootnode + 8));
                var num1 = _Rootnode;
                _Rootnode = *(std.ga**)num1;
                cjg(_Al, num1);
            } while (*((sbyte*)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Assigns 24-byte elements from [_First, _Last) onto _Dest. A slot that is the same object as
    /// its source is skipped. Otherwise bpy runs on the destination before bqc copies the source
    /// into it.
    /// </summary>
    internal unsafe static std.dv* byu(std.dv* _First, std.dv* _Last, std.dv* _Dest)
    {
        if (_First != _Last)
        {
            var ptr = _First;
            do
            {
                if (_Dest != ptr)
                {
                    bpy(_Dest);
                    bqc(_Dest, ptr);
                }
                _Dest = (std.dv*)((byte*)_Dest + 24);
                ptr = (std.dv*)((byte*)ptr + 24);
            } while (ptr != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 28-byte elements with ayk and returns the end of the written run.
    /// </summary>
    internal unsafe static pj.SslCertName* byy(pj.SslCertName* _First, pj.SslCertName* _Last, pj.SslCertName* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ayk(_Dest, _First);
                _Dest = (pj.SslCertName*)((byte*)_Dest + 28);
                _First = (pj.SslCertName*)((byte*)_First + 28);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 184-byte elements via dcx, returning one past the last destination element.
    /// </summary>
    internal unsafe static pj.SipMultipartPart* bzc(pj.SipMultipartPart* _First, pj.SipMultipartPart* _Last, pj.SipMultipartPart* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                dcx(_Dest, _First);
                _Dest = (pj.SipMultipartPart*)((byte*)_Dest + 184);
                _First = (pj.SipMultipartPart*)((byte*)_First + 184);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 88-byte elements via aye and returns the new end.
    /// </summary>
    internal unsafe static pj.SipHeader* bzg(pj.SipHeader* _First, pj.SipHeader* _Last, pj.SipHeader* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                aye(_Dest, _First);
                _Dest = (pj.SipHeader*)((byte*)_Dest + 88);
                _First = (pj.SipHeader*)((byte*)_First + 88);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Copies 48-byte elements via ayj and returns the end of the destination range.
    /// </summary>
    internal unsafe static pj.CodecFmtp* bzk(pj.CodecFmtp* _First, pj.CodecFmtp* _Last, pj.CodecFmtp* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ayj(_Dest, _First);
                _Dest = (pj.CodecFmtp*)((byte*)_Dest + 48);
                _First = (pj.CodecFmtp*)((byte*)_First + 48);
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Moves 32-byte elements as raw bytes with memmove, without per-element copying. Returns the
    /// end of the copied block.
    /// </summary>
    internal unsafe static pj.MediaFormatVideo* bzo(pj.MediaFormatVideo* _First, pj.MediaFormatVideo* _Last, pj.MediaFormatVideo* _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.MediaFormatVideo*)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Raw block move of 32-byte elements, the same as bzo.
    /// </summary>
    internal unsafe static pj.MediaFormatAudio* bzs(pj.MediaFormatAudio* _First, pj.MediaFormatAudio* _Last, pj.MediaFormatAudio* _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.MediaFormatAudio*)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Moves an int range with memmove and returns _Dest advanced by the byte length.
    /// </summary>
    internal unsafe static int* bzw(int* _First, int* _Last, int* _Dest)
    {
        var num1 = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (int*)((byte*)_Dest + num1);
    }

    /// <summary>
    /// Finds the first occurrence of the _Needle_size bytes of _Needle in _Haystack at or after
    /// _Start_at. It returns the offset of the match, or uint.MaxValue when there is none. The
    /// first test rejects needles longer than the haystack and starts past the last possible match
    /// position, and the order of the two tests keeps the subtraction from wrapping. An empty
    /// needle matches at _Start_at. For example, with haystack "abcabd", needle "abd" and start 0,
    /// the candidate at 0 fails at 'c' versus 'd', and the candidate at 3 matches, so the result is
    /// 3.
    /// </summary>
    internal unsafe static uint caa(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
    {
        if (_Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size)
        {
            return uint.MaxValue;
        }
        if (_Needle_size == 0U)
        {
            return _Start_at;
        }
        // up_end is one past the last position where the needle can still fit.
        var up_end = _Haystack + (_Hay_size - _Needle_size) + 1;
        var ptr1 = _Haystack + _Start_at;
        sbyte val = *_Needle;
        while (true)
        {
            sbyte* b = null;
            // Scans forward for the needle's first byte. ptr2 becomes null when no candidate
            // remains before up_end.
            var count = (uint)(up_end - ptr1);
            if (count != 0U)
            {
                var ptr2 = ptr1;
                while (*ptr2 != val)
                {
                    if (count == 1U)
                    {
                        ptr2 = null;
                        break;
                    }
                    count--;
                    ptr2++;
                }
                b = ptr2;
            }
            ptr1 = b;
            if (ptr1 == null)
            {
                return uint.MaxValue;
            }
            var count2 = _Needle_size;
            var ptr3 = _Needle;
            // Compares the candidate with the needle byte by byte as unsigned values. The loop
            // continues only while the bytes are equal and leaves on the first difference in
            // either direction. num4 maps each needle position to the aligned haystack position.
            var val4 = *(byte*)ptr1;
            var val5 = (byte)val;
            if (val4 >= val5)
            {
                var num4 = ptr1 - _Needle;
                while (val4 <= val5)
                {
                    if (count2 == 1U)
                    {
                        return (uint)(ptr1 - _Haystack);
                    }
                    count2--;
                    ptr3++;
                    val4 = *(byte*)(ptr3 + num4);
                    val5 = *(byte*)ptr3;
                    if (val4 < val5)
                    {
                        break;
                    }
                }
            }
            // The candidate failed, so scanning resumes one byte past it.
            ptr1++;
        }
    }

    /// <summary>
    /// Sets both 4-byte words of t to zero and returns t. The other arguments are not read.
    /// </summary>
    internal unsafe static std.hr* cac(std.hr* t, std._One_then_variadic_args_t __unnamed000, std.hf* _Val1, std._Zero_then_variadic_args_t* __unnamed002)
    {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        return t;
    }

    /// <summary>
    /// Builds a sentinel node: cew allocates one node, and its three link fields at offsets 0, 4
    /// and 8 all point back to the node itself. Bytes 12 and 13 are set to 1, and byte 13 is the
    /// marker that bys tests to stop its recursion.
    /// </summary>
    internal unsafe static std.ga* cae(std.he* _Al)
    {
        var num1 = cew(_Al, 1U);
        *(std.ga**)num1 = num1;
        *(std.ga**)((byte*)num1 + 4) = num1;
        *(std.ga**)((byte*)num1 + 8) = num1;
        *((sbyte*)num1 + 12) = 1;
        *((sbyte*)num1 + 13) = 1;
        return num1;
    }

    /// <summary>
    /// Moves the pointer range with memmove, then returns _Dest plus the byte count rounded down to
    /// whole 4-byte slots. For example, 12 bytes moved give _Dest + 12.
    /// </summary>
    internal unsafe static pj.VideoDevInfo** cah(pj.VideoDevInfo** _First, pj.VideoDevInfo** _Last, pj.VideoDevInfo** _Dest, std.fa* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.VideoDevInfo**)((byte*)_Dest + (num1 >> 2) * 4);
    }

    /// <summary>
    /// Same raw move as cah, for CodecInfo pointers.
    /// </summary>
    internal unsafe static pj.CodecInfo** caj(pj.CodecInfo** _First, pj.CodecInfo** _Last, pj.CodecInfo** _Dest, std.fc* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.CodecInfo**)((byte*)_Dest + (num1 >> 2) * 4);
    }

    /// <summary>
    /// Raw pointer-range move. The returned end is computed from the byte count divided into 4-byte
    /// slots.
    /// </summary>
    internal unsafe static pj.AudioDevInfo** cal(pj.AudioDevInfo** _First, pj.AudioDevInfo** _Last, pj.AudioDevInfo** _Dest, std.fe* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.AudioDevInfo**)((byte*)_Dest + (num1 >> 2) * 4);
    }

    /// <summary>
    /// memmove copy of AudioMedia pointers, returning the end of the destination.
    /// </summary>
    internal unsafe static pj.AudioMedia** car(pj.AudioMedia** _First, pj.AudioMedia** _Last, pj.AudioMedia** _Dest, std.fk* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.AudioMedia**)((byte*)_Dest + (num1 >> 2) * 4);
    }

    /// <summary>
    /// memmove copy of Buddy pointers, returning the end of the destination.
    /// </summary>
    internal unsafe static pj.Buddy** cat(pj.Buddy** _First, pj.Buddy** _Last, pj.Buddy** _Dest, std.fm* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (pj.Buddy**)((byte*)_Dest + (num1 >> 2) * 4);
    }

    /// <summary>
    /// memmove copy of ints. The result is _Dest advanced by the whole number of ints moved.
    /// </summary>
    internal unsafe static int* cbf(int* _First, int* _Last, int* _Dest, std.fz* _Al)
    {
        var num1 = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)num1);
        return (int*)((byte*)_Dest + (num1 >> 2) * 4);
    }

    internal unsafe static void cbg(std.hs* t)
    {
        return;
    }

    internal unsafe static void cbh(std.ht* t)
    {
        return;
    }

    internal unsafe static void cbi(std.hu* t)
    {
        return;
    }

    /// <summary>
    /// Runs ahz on every 184-byte element from the pointer in t's first word up to, but not
    /// including, the pointer in its second word.
    /// </summary>
    internal unsafe static void cbl(std.hx* t)
    {
        var ptr1 = *(pj.SipMultipartPart**)((byte*)t + 4);
        var ptr2 = *(pj.SipMultipartPart**)t;
        if (ptr2 != ptr1)
        {
            do
            {
                ahz(ptr2);
                ptr2 = (pj.SipMultipartPart*)((byte*)ptr2 + 184);
            } while (ptr2 != ptr1);
        }
    }

    /// <summary>
    /// Runs ats on each 76-byte element between t's first two pointer words.
    /// </summary>
    internal unsafe static void cbq(std.ic* t)
    {
        var ptr1 = *(pj.RtcpFbCap**)((byte*)t + 4);
        var ptr2 = *(pj.RtcpFbCap**)t;
        if (ptr2 != ptr1)
        {
            do
            {
                ats(ptr2);
                ptr2 = (pj.RtcpFbCap*)((byte*)ptr2 + 76);
            } while (ptr2 != ptr1);
        }
    }

    internal unsafe static void cbr(std.id* t)
    {
        return;
    }

    internal unsafe static void cbs(std.ie* t)
    {
        return;
    }

    internal unsafe static void cbu(std.ih* t)
    {
        return;
    }

    internal unsafe static void cbx(std.ik* t)
    {
        return;
    }

    internal unsafe static void cby(std.il* t)
    {
        return;
    }

    internal unsafe static void cca(std.io* t)
    {
        return;
    }

    /// <summary>
    /// Runs csj on each 80-byte element in the range held by t's first two words. Nothing runs when
    /// they are equal.
    /// </summary>
    internal unsafe static void ccb(std.ip* t)
    {
        var ptr1 = *(pj.AudioDevInfo**)((byte*)t + 4);
        var ptr2 = *(pj.AudioDevInfo**)t;
        if (ptr2 != ptr1)
        {
            do
            {
                csj(ptr2);
                ptr2 = (pj.AudioDevInfo*)((byte*)ptr2 + 80);
            } while (ptr2 != ptr1);
        }
    }

    internal unsafe static void ccc(std.iq* t)
    {
        return;
    }

    internal unsafe static void cce(std.it* t)
    {
        return;
    }

    /// <summary>
    /// Runs cyl over each 72-byte element in the range [first word, second word) of t.
    /// </summary>
    internal unsafe static void ccf(std.iu* t)
    {
        var ptr1 = *(pj.VideoDevInfo**)((byte*)t + 4);
        var ptr2 = *(pj.VideoDevInfo**)t;
        if (ptr2 != ptr1)
        {
            do
            {
                cyl(ptr2);
                ptr2 = (pj.VideoDevInfo*)((byte*)ptr2 + 72);
            } while (ptr2 != ptr1);
        }
    }

    internal unsafe static void ccg(std.iv* t)
    {
        return;
    }

    internal unsafe static void cch(std.iw* t)
    {
        return;
    }

    internal unsafe static void cci(std.ix* t)
    {
        return;
    }

    /// <summary>
    /// Applies ahz to the element stored at offset 4 of t.
    /// </summary>
    internal unsafe static void ccl(std.ja* t)
    {
        ahz((pj.SipMultipartPart*)((byte*)t + 4));
    }

    /// <summary>
    /// Calls byt only when the word at offset 4 is non-zero, passing that word and t's first word.
    /// </summary>
    internal unsafe static void cco(std.jd* t)
    {
        var num1 = *(uint*)((int)t + 4);
        if ((int)num1 != 0)
        {
            byt(num1, *(int*)t);
        }
    }

    /// <summary>
    /// Applies ats to the element stored at offset 4.
    /// </summary>
    internal unsafe static void ccr(std.jg* t)
    {
        ats((pj.RtcpFbCap*)((byte*)t + 4));
    }

    internal unsafe static void ccs(std.jh* t)
    {
        return;
    }

    internal unsafe static void cct(std.ji* t)
    {
        return;
    }

    internal unsafe static void ccv(std.jk* t)
    {
        return;
    }

    internal unsafe static void ccy(std.jn* t)
    {
        return;
    }

    internal unsafe static void ccz(std.jo* t)
    {
        return;
    }

    internal unsafe static void cdb(std.jq* t)
    {
        return;
    }

    /// <summary>
    /// Applies csj to the element stored at offset 4.
    /// </summary>
    internal unsafe static void cdc(std.jr* t)
    {
        csj((pj.AudioDevInfo*)((byte*)t + 4));
    }

    internal unsafe static void cdd(std.js* t)
    {
        return;
    }

    internal unsafe static void cdf(std.ju* t)
    {
        return;
    }

    /// <summary>
    /// Applies cyl to the element stored at offset 4.
    /// </summary>
    internal unsafe static void cdg(std.jv* t)
    {
        cyl((pj.VideoDevInfo*)((byte*)t + 4));
    }

    /// <summary>
    /// Computes a new capacity for 72-byte elements. The current capacity is (word at offset 8 -
    /// first word) / 72, and it grows by half of itself. If adding that half would pass 59652323,
    /// the cap is returned instead, and checking this before adding avoids wrapping. A larger
    /// _Newsize wins over the half-step growth. For example, capacity 10 gives 15, or 20 when
    /// _Newsize is 20.
    /// </summary>
    internal unsafe static uint cdh(std.er* t, uint _Newsize)
    {
        var num1 = (uint)((*(int*)((int)t + 8) - *(int*)t) / 72);
        var num2 = num1 >> 1;
        if (num1 > 59652323U - num2)
        {
            return 59652323U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }

    /// <summary>
    /// Forwards to ckl with t reinterpreted as the required type.
    /// </summary>
    internal unsafe static pj.VideoDevInfo* cdi(std.er* t, pj.VideoDevInfo* _First, pj.VideoDevInfo* _Last, pj.VideoDevInfo* _Dest)
    {
        return ckl(_First, _Last, _Dest, (std.ez*)t);
    }

    /// <summary>
    /// Capacity growth for 4-byte elements: the current count is the byte span shifted right by 2,
    /// it grows by half, and the result is capped at 1073741823. _Newsize is used when it exceeds
    /// the grown value, so capacity 4 with a request of 5 gives 6.
    /// </summary>
    internal unsafe static uint cdj(std.eq* t, uint _Newsize)
    {
        var num1 = (uint)(*(int*)((int)t + 8) - *(int*)t >> 2);
        var num2 = num1 >> 1;
        if (num1 > 1073741823U - num2)
        {
            return 1073741823U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }

    /// <summary>
    /// Forwards the range to cah, reinterpreting t.
    /// </summary>
    internal unsafe static pj.VideoDevInfo** cdk(std.eq* t, pj.VideoDevInfo** _First, pj.VideoDevInfo** _Last, pj.VideoDevInfo** _Dest)
    {
        return cah(_First, _Last, _Dest, (std.fa*)t);
    }

    /// <summary>
    /// Capacity growth for 52-byte elements, capped at 82595524. For example, capacity 0 with
    /// _Newsize 1 gives 1, because the half-step growth of 0 is 0.
    /// </summary>
    internal unsafe static uint cdl(std.ep* t, uint _Newsize)
    {
        var num1 = (uint)((*(int*)((int)t + 8) - *(int*)t) / 52);
        var num2 = num1 >> 1;
        if (num1 > 82595524U - num2)
        {
            return 82595524U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }

    /// <summary>
    /// Delegates to cai with t reinterpreted.
    /// </summary>
    internal unsafe static pj.CodecInfo* cdm(std.ep* t, pj.CodecInfo* _First, pj.CodecInfo* _Last, pj.CodecInfo* _Dest)
    {
        return cai(_First, _Last, _Dest, (std.fb*)t);
    }

    /// <summary>
    /// Delegates to cko, passing the destination, the count and the value, with t reinterpreted.
    /// </summary>
    internal unsafe static pj.CodecInfo* cdn(std.ep* t, pj.CodecInfo* _Dest, uint _Count, pj.CodecInfo* _Val)
    {
        return cko(_Dest, _Count, _Val, (std.fb*)t);
    }

    /// <summary>
    /// Capacity growth for 4-byte elements, identical in bounds to cdj.
    /// </summary>
    internal unsafe static uint cdo(std.eo* t, uint _Newsize)
    {
        var num1 = (uint)(*(int*)((int)t + 8) - *(int*)t >> 2);
        var num2 = num1 >> 1;
        if (num1 > 1073741823U - num2)
        {
            return 1073741823U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }

    /// <summary>
    /// Forwards to caj with t reinterpreted.
    /// </summary>
    internal unsafe static pj.CodecInfo** cdp(std.eo* t, pj.CodecInfo** _First, pj.CodecInfo** _Last, pj.CodecInfo** _Dest)
    {
        return caj(_First, _Last, _Dest, (std.fc*)t);
    }

    /// <summary>
    /// Capacity growth for 80-byte elements, capped at 53687091 (53687091 * 80 = 4294967280). For
    /// example, capacity 7 grows by 3 to 10.
    /// </summary>
    internal unsafe static uint cdq(std.en* t, uint _Newsize)
    {
        var num1 = (uint)((*(int*)((int)t + 8) - *(int*)t) / 80);
        var num2 = num1 >> 1;
        if (num1 > 53687091U - num2)
        {
            return 53687091U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }

    /// <summary>
    /// Forwards to ckq with t reinterpreted.
    /// </summary>
    internal unsafe static pj.AudioDevInfo* cdr(std.en* t, pj.AudioDevInfo* _First, pj.AudioDevInfo* _Last, pj.AudioDevInfo* _Dest)
    {
        return ckq(_First, _Last, _Dest, (std.fd*)t);
    }

    /// <summary>
    /// Capacity growth for 4-byte elements, with the same half-step rule and 1073741823 cap as cdj.
    /// </summary>
    internal unsafe static uint cds(std.em* t, uint _Newsize)
    {
        var num1 = (uint)(*(int*)((int)t + 8) - *(int*)t >> 2);
        var num2 = num1 >> 1;
        if (num1 > 1073741823U - num2)
        {
            return 1073741823U;
        }
        var num3 = num2 + num1;
        uint num4;
        if (num3 < _Newsize)
        {
            num4 = _Newsize;
        }
        else
        {
            num4 = num3;
        }
        return num4;
    }
}
