/*
 * Provides low-level helpers that work directly on raw memory with fixed 32-bit offsets. The first
 * kind of layout is three consecutive 4-byte words (start, used end, capacity end) that describe a
 * growable array of pj element types. The second is a 24-byte string-like record whose characters
 * sit inline when the capacity word at offset 20 is below 16, and behind a pointer otherwise.
 * Allocation helpers check the element count against the largest count whose byte size fits in a
 * uint, then route the request by byte size to cke, @new or null; the initialisers store the
 * returned block into the three words as an empty range. Move helpers copy the three words and
 * zero the source, assignment helpers skip self-assignment, and the bhp-to-bio family passes a
 * nonzero first word on to a routine chosen per type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Moves the three words of _Right into t and returns t for chaining; nothing happens when both
    /// pointers name the same object.
    /// </summary>
    internal static std.dx* ddq(std.dx* t, std.dx* _Right)
    {
        if (t != _Right)
        {
            // bpu sees t's old values before they are overwritten; if it ran after the copy, it
            // would receive _Right's values instead.
            bpu(t);
            *(int*)t = *(int*)_Right;
            *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }

        return t;
    }

    /// <summary>
    /// Resolves where each record's characters live, then hands caa t's characters and length
    /// (offset 16), the start offset _Off, and _Right's characters and length; caa's uint result is
    /// returned unchanged.
    /// </summary>
    internal static uint bhk(std.dv* t, std.dv* _Right, uint _Off)
    {
        sbyte* _Right2 = (sbyte*)_Right;
        // A capacity word at offset 20 of 16 or more means the first word is a pointer to the
        // characters; below 16 the characters are stored inline at the record's own address.
        // Example: capacity 15 keeps _Right2 at the record itself, while capacity 31 replaces it
        // with the stored pointer.
        if (16u <= *(uint*)((nint)_Right + 20))
        {
            _Right2 = *(sbyte**)_Right;
        }

        sbyte* _First = (sbyte*)t;
        // The same inline-or-pointer choice is made for t on its own, so one side can be inline
        // while the other is not.
        if (16u <= *(uint*)((nint)t + 20))
        {
            _First = *(sbyte**)t;
        }

        return caa(_First, *(uint*)((nint)t + 16), _Off, _Right2, *(uint*)((nint)_Right + 16));
    }

    /// <summary>
    /// Assigns _Right's text into t through bqa and returns t. Self-assignment is skipped.
    /// </summary>
    internal static std.dv* bhl(std.dv* t, std.dv* _Right)
    {
        if (t != _Right)
        {
            sbyte* _First = (sbyte*)_Right;
            if (16u <= *(uint*)((nint)_Right + 20))
            {
                _First = *(sbyte**)_Right;
            }

            // bqa receives only _Right's resolved character address and its length; _Right itself
            // is read here but never written.
            bqa(t, _First, *(uint*)((nint)_Right + 16));
        }

        return t;
    }

    /// <summary>
    /// Replaces t's contents with _Right's by running bpy on t and then bqc from _Right. The order
    /// matters because bqc writes into t after bpy has handled t's previous state. Skipping the
    /// case t == _Right keeps bpy from acting on the source.
    /// </summary>
    internal static std.dv* ddr(std.dv* t, std.dv* _Right)
    {
        if (t != _Right)
        {
            bpy(t);
            bqc(t, _Right);
        }

        return t;
    }

    /// <summary>
    /// The body is empty, and unlike its siblings it reads nothing from t.
    /// </summary>
    internal static void bho(std.gc* t)
    {
    }

    /// <summary>
    /// Reads t's first 4-byte word as an address and passes it to bpu only when it is nonzero. An
    /// object whose first word is 0, such as one emptied by a move helper, triggers no call.
    /// </summary>
    internal static void bhp(std.ge* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bpu(uintptr);
        }
    }

    /// <summary>
    /// Same pattern as bhp: a nonzero first word goes to bpn, and 0 skips the call.
    /// </summary>
    internal static void bhq(std.gf* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bpn(uintptr);
        }
    }

    internal static void bhr(std.gg* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bpg(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to boz; 0 does nothing.
    /// </summary>
    internal static void bhs(std.gh* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            boz(uintptr);
        }
    }

    internal static void bht(std.gi* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bos(uintptr);
        }
    }

    internal static void bhu(std.gj* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bol(uintptr);
        }
    }

    internal static void bhv(std.gk* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            boe(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to bnx; 0 does nothing.
    /// </summary>
    internal static void bhw(std.gl* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bnx(uintptr);
        }
    }

    internal static void bhx(std.gm* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bno(uintptr);
        }
    }

    internal static void bhy(std.gn* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bnh(uintptr);
        }
    }

    internal static void bhz(std.go* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bna(uintptr);
        }
    }

    internal static void bia(std.gp* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bmt(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to bmk; 0 does nothing.
    /// </summary>
    internal static void bib(std.gq* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bmk(uintptr);
        }
    }

    internal static void bic(std.gr* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bmc(uintptr);
        }
    }

    internal static void bid(std.gs* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            blv(uintptr);
        }
    }

    internal static void bie(std.gt* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bln(uintptr);
        }
    }

    internal static void bif(std.gu* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            blg(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to bkz; 0 does nothing.
    /// </summary>
    internal static void big(std.gv* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bkz(uintptr);
        }
    }

    internal static void bih(std.gw* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bks(uintptr);
        }
    }

    internal static void bii(std.gx* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bkl(uintptr);
        }
    }

    internal static void bij(std.gy* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bke(uintptr);
        }
    }

    internal static void bik(std.gz* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bjw(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to bjp; 0 does nothing.
    /// </summary>
    internal static void bil(std.ha* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bjp(uintptr);
        }
    }

    internal static void bim(std.hb* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bjh(uintptr);
        }
    }

    internal static void bin(std.hc* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bja(uintptr);
        }
    }

    /// <summary>
    /// A nonzero first word goes to bis; 0 does nothing.
    /// </summary>
    internal static void bio(std.hd* t)
    {
        uint uintptr = (uint)*(int*)t;
        if (uintptr != 0)
        {
            bis(uintptr);
        }
    }

    /// <summary>
    /// Returns t reinterpreted as the other pointer type; the address is unchanged, so the result
    /// aliases t rather than copying it.
    /// </summary>
    internal static std.ez* bip(std.er* t)
    {
        return (std.ez*)t;
    }

    /// <summary>
    /// The body is empty, so t and both pointers are left untouched.
    /// </summary>
    internal static void biq(std.er* t, pj.VideoDevInfo* A_0, pj.VideoDevInfo* A_1)
    {
    }

    /// <summary>
    /// Allocates room for _Newcapacity elements of 72 bytes through bqg and records it as an empty
    /// range. Start and used end both equal the block start, and the capacity end is start +
    /// _Newcapacity*72. Example: capacity 3 puts the third word 216 bytes past the first.
    /// </summary>
    internal static void bit(std.er* t, uint _Newcapacity)
    {
        pj.VideoDevInfo* ptr = (pj.VideoDevInfo*)bqg((std.ez*)t, _Newcapacity);
        *(pj.VideoDevInfo**)t = ptr;
        *(pj.VideoDevInfo**)((nint)t + 4) = ptr;
        *(pj.VideoDevInfo**)((nint)t + 8) = (pj.VideoDevInfo*)((nint)ptr + _Newcapacity * 72u);
    }

    /// <summary>
    /// Runs cyl on each 72-byte element from _First up to but not including _Last. The loop stops
    /// only on exact equality, so _Last must lie a whole number of 72-byte steps after _First.
    /// </summary>
    internal static void biu(std.er* t, pj.VideoDevInfo* _First, pj.VideoDevInfo* _Last)
    {
        pj.VideoDevInfo* ptr = _First;
        // This check makes an empty range (_First == _Last) a no-op; the do-while alone would call
        // cyl once.
        if (_First != _Last)
        {
            do
            {
                cyl(ptr);
                ptr = (pj.VideoDevInfo*)((nint)ptr + 72u);
            }
            while (ptr != _Last);
        }
    }

    /// <summary>
    /// Stores _Parg as the first word of t and returns t; _Pvector is accepted but not read.
    /// </summary>
    internal static std.bm* biw(std.bm* t, pj.VideoDevInfo** _Parg, std._Container_base0* _Pvector)
    {
        *(pj.VideoDevInfo***)t = _Parg;
        return t;
    }

    internal static std.fa* bix(std.eq* t)
    {
        return (std.fa*)t;
    }

    internal static void biy(std.eq* t, pj.VideoDevInfo** A_0, pj.VideoDevInfo** A_1)
    {
    }

    /// <summary>
    /// Same empty-range setup as bit, for 4-byte pointer elements, so the capacity end is start +
    /// _Newcapacity*4.
    /// </summary>
    internal static void bjb(std.eq* t, uint _Newcapacity)
    {
        pj.VideoDevInfo** ptr = (pj.VideoDevInfo**)bqj((std.fa*)t, _Newcapacity);
        *(pj.VideoDevInfo***)t = ptr;
        *(pj.VideoDevInfo***)((nint)t + 4) = ptr;
        *(pj.VideoDevInfo***)((nint)t + 8) = (pj.VideoDevInfo**)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void bjc(std.eq* t, pj.VideoDevInfo** _First, pj.VideoDevInfo** _Last)
    {
    }

    internal static std.fb* bje(std.ep* t)
    {
        return (std.fb*)t;
    }

    internal static void bjf(std.ep* t, pj.CodecInfo* A_0, pj.CodecInfo* A_1)
    {
    }

    /// <summary>
    /// Sets up 52-byte elements allocated by bqn. A capacity of 0 leaves all three words null,
    /// because bqn returns null for zero bytes.
    /// </summary>
    internal static void bji(std.ep* t, uint _Newcapacity)
    {
        pj.CodecInfo* ptr = (pj.CodecInfo*)bqn((std.fb*)t, _Newcapacity);
        *(pj.CodecInfo**)t = ptr;
        *(pj.CodecInfo**)((nint)t + 4) = ptr;
        *(pj.CodecInfo**)((nint)t + 8) = (pj.CodecInfo*)((nint)ptr + _Newcapacity * 52u);
    }

    internal static std.bh* bjl(std.bh* t, pj.CodecInfo** _Parg, std._Container_base0* _Pvector)
    {
        *(pj.CodecInfo***)t = _Parg;
        return t;
    }

    internal static std.fc* bjm(std.eo* t)
    {
        return (std.fc*)t;
    }

    internal static void bjn(std.eo* t, pj.CodecInfo** A_0, pj.CodecInfo** A_1)
    {
    }

    /// <summary>
    /// Sets up 4-byte pointer elements allocated by bqq.
    /// </summary>
    internal static void bjq(std.eo* t, uint _Newcapacity)
    {
        pj.CodecInfo** ptr = (pj.CodecInfo**)bqq((std.fc*)t, _Newcapacity);
        *(pj.CodecInfo***)t = ptr;
        *(pj.CodecInfo***)((nint)t + 4) = ptr;
        *(pj.CodecInfo***)((nint)t + 8) = (pj.CodecInfo**)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void bjr(std.eo* t, pj.CodecInfo** _First, pj.CodecInfo** _Last)
    {
    }

    internal static std.fd* bjt(std.en* t)
    {
        return (std.fd*)t;
    }

    internal static void bju(std.en* t, pj.AudioDevInfo* A_0, pj.AudioDevInfo* A_1)
    {
    }

    /// <summary>
    /// Sets up 80-byte elements allocated by bqu; example: capacity 2 puts the capacity end 160
    /// bytes past start.
    /// </summary>
    internal static void bjx(std.en* t, uint _Newcapacity)
    {
        pj.AudioDevInfo* ptr = (pj.AudioDevInfo*)bqu((std.fd*)t, _Newcapacity);
        *(pj.AudioDevInfo**)t = ptr;
        *(pj.AudioDevInfo**)((nint)t + 4) = ptr;
        *(pj.AudioDevInfo**)((nint)t + 8) = (pj.AudioDevInfo*)((nint)ptr + _Newcapacity * 80u);
    }

    /// <summary>
    /// Runs csj on each 80-byte element in [_First, _Last), with the same empty-range guard and
    /// exact-equality stop as biu.
    /// </summary>
    internal static void bjy(std.en* t, pj.AudioDevInfo* _First, pj.AudioDevInfo* _Last)
    {
        pj.AudioDevInfo* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                csj(ptr);
                ptr = (pj.AudioDevInfo*)((nint)ptr + 80u);
            }
            while (ptr != _Last);
        }
    }

    /// <summary>
    /// Stores _Parg in t's first word; _Pvector is not read.
    /// </summary>
    internal static std.bc* bka(std.bc* t, pj.AudioDevInfo** _Parg, std._Container_base0* _Pvector)
    {
        *(pj.AudioDevInfo***)t = _Parg;
        return t;
    }

    internal static std.fe* bkb(std.em* t)
    {
        return (std.fe*)t;
    }

    internal static void bkc(std.em* t, pj.AudioDevInfo** A_0, pj.AudioDevInfo** A_1)
    {
    }

    internal static void bkf(std.em* t, uint _Newcapacity)
    {
        pj.AudioDevInfo** ptr = (pj.AudioDevInfo**)bqx((std.fe*)t, _Newcapacity);
        *(pj.AudioDevInfo***)t = ptr;
        *(pj.AudioDevInfo***)((nint)t + 4) = ptr;
        *(pj.AudioDevInfo***)((nint)t + 8) = (pj.AudioDevInfo**)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void bkg(std.em* t, pj.AudioDevInfo** _First, pj.AudioDevInfo** _Last)
    {
    }

    internal static std.ff* bki(std.el* t)
    {
        return (std.ff*)t;
    }

    internal static void bkj(std.el* t, pj.ToneDigitMapDigit* A_0, pj.ToneDigitMapDigit* A_1)
    {
    }

    /// <summary>
    /// Sets up 32-byte elements allocated by brb.
    /// </summary>
    internal static void bkm(std.el* t, uint _Newcapacity)
    {
        pj.ToneDigitMapDigit* ptr = (pj.ToneDigitMapDigit*)brb((std.ff*)t, _Newcapacity);
        *(pj.ToneDigitMapDigit**)t = ptr;
        *(pj.ToneDigitMapDigit**)((nint)t + 4) = ptr;
        *(pj.ToneDigitMapDigit**)((nint)t + 8) = (pj.ToneDigitMapDigit*)((nint)ptr + _Newcapacity * 32u);
    }

    internal static std.fg* bkp(std.ek* t)
    {
        return (std.fg*)t;
    }

    internal static void bkq(std.ek* t, pj.ToneDigit* A_0, pj.ToneDigit* A_1)
    {
    }

    /// <summary>
    /// Sets up 8-byte elements allocated by bre.
    /// </summary>
    internal static void bkt(std.ek* t, uint _Newcapacity)
    {
        pj.ToneDigit* ptr = (pj.ToneDigit*)bre((std.fg*)t, _Newcapacity);
        *(pj.ToneDigit**)t = ptr;
        *(pj.ToneDigit**)((nint)t + 4) = ptr;
        *(pj.ToneDigit**)((nint)t + 8) = (pj.ToneDigit*)((nint)ptr + _Newcapacity * 8u);
    }

    internal static void bku(std.ek* t, pj.ToneDigit* _First, pj.ToneDigit* _Last)
    {
    }

    internal static std.fh* bkw(std.ej* t)
    {
        return (std.fh*)t;
    }

    internal static void bkx(std.ej* t, pj.ToneDesc* A_0, pj.ToneDesc* A_1)
    {
    }

    /// <summary>
    /// Sets up 12-byte elements allocated by brh.
    /// </summary>
    internal static void bla(std.ej* t, uint _Newcapacity)
    {
        pj.ToneDesc* ptr = (pj.ToneDesc*)brh((std.fh*)t, _Newcapacity);
        *(pj.ToneDesc**)t = ptr;
        *(pj.ToneDesc**)((nint)t + 4) = ptr;
        *(pj.ToneDesc**)((nint)t + 8) = (pj.ToneDesc*)((nint)ptr + _Newcapacity * 12u);
    }

    internal static void blb(std.ej* t, pj.ToneDesc* _First, pj.ToneDesc* _Last)
    {
    }

    internal static std.fi* bld(std.ei* t)
    {
        return (std.fi*)t;
    }

    internal static void ble(std.ei* t, pj.VideoMedia* A_0, pj.VideoMedia* A_1)
    {
    }

    /// <summary>
    /// Sets up 12-byte elements allocated by brl.
    /// </summary>
    internal static void blh(std.ei* t, uint _Newcapacity)
    {
        pj.VideoMedia* ptr = (pj.VideoMedia*)brl((std.fi*)t, _Newcapacity);
        *(pj.VideoMedia**)t = ptr;
        *(pj.VideoMedia**)((nint)t + 4) = ptr;
        *(pj.VideoMedia**)((nint)t + 8) = (pj.VideoMedia*)((nint)ptr + _Newcapacity * 12u);
    }

    internal static std.fj* blk(std.eh* t)
    {
        return (std.fj*)t;
    }

    internal static void bll(std.eh* t, pj.AudioMedia* A_0, pj.AudioMedia* A_1)
    {
    }

    /// <summary>
    /// Sets up 468-byte elements allocated by brp, so the capacity end is start + _Newcapacity*468.
    /// </summary>
    internal static void blo(std.eh* t, uint _Newcapacity)
    {
        pj.AudioMedia* ptr = (pj.AudioMedia*)brp((std.fj*)t, _Newcapacity);
        *(pj.AudioMedia**)t = ptr;
        *(pj.AudioMedia**)((nint)t + 4) = ptr;
        *(pj.AudioMedia**)((nint)t + 8) = (pj.AudioMedia*)((nint)ptr + _Newcapacity * 468u);
    }

    internal static std.ao* blr(std.ao* t, pj.AudioMedia** _Parg, std._Container_base0* _Pvector)
    {
        *(pj.AudioMedia***)t = _Parg;
        return t;
    }

    internal static std.fk* bls(std.eg* t)
    {
        return (std.fk*)t;
    }

    internal static void blt(std.eg* t, pj.AudioMedia** A_0, pj.AudioMedia** A_1)
    {
    }

    /// <summary>
    /// Sets up 4-byte pointer elements allocated by brs.
    /// </summary>
    internal static void blw(std.eg* t, uint _Newcapacity)
    {
        pj.AudioMedia** ptr = (pj.AudioMedia**)brs((std.fk*)t, _Newcapacity);
        *(pj.AudioMedia***)t = ptr;
        *(pj.AudioMedia***)((nint)t + 4) = ptr;
        *(pj.AudioMedia***)((nint)t + 8) = (pj.AudioMedia**)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void blx(std.eg* t, pj.AudioMedia** _First, pj.AudioMedia** _Last)
    {
    }

    internal static std.fl* blz(std.ef* t)
    {
        return (std.fl*)t;
    }

    internal static void bma(std.ef* t, pj.Buddy* A_0, pj.Buddy* A_1)
    {
    }

    /// <summary>
    /// Sets up 8-byte elements allocated by brw.
    /// </summary>
    internal static void bmd(std.ef* t, uint _Newcapacity)
    {
        pj.Buddy* ptr = (pj.Buddy*)brw((std.fl*)t, _Newcapacity);
        *(pj.Buddy**)t = ptr;
        *(pj.Buddy**)((nint)t + 4) = ptr;
        *(pj.Buddy**)((nint)t + 8) = (pj.Buddy*)((nint)ptr + _Newcapacity * 8u);
    }

    internal static std.aj* bmg(std.aj* t, pj.Buddy** _Parg, std._Container_base0* _Pvector)
    {
        *(pj.Buddy***)t = _Parg;
        return t;
    }

    internal static std.fm* bmh(std.ee* t)
    {
        return (std.fm*)t;
    }

    internal static void bmi(std.ee* t, pj.Buddy** A_0, pj.Buddy** A_1)
    {
    }

    /// <summary>
    /// Sets up 4-byte pointer elements allocated by brz.
    /// </summary>
    internal static void bml(std.ee* t, uint _Newcapacity)
    {
        pj.Buddy** ptr = (pj.Buddy**)brz((std.fm*)t, _Newcapacity);
        *(pj.Buddy***)t = ptr;
        *(pj.Buddy***)((nint)t + 4) = ptr;
        *(pj.Buddy***)((nint)t + 8) = (pj.Buddy**)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void bmm(std.ee* t, pj.Buddy** _First, pj.Buddy** _Last)
    {
    }

    /// <summary>
    /// Stores the int pointer _Parg in t's first word and returns t.
    /// </summary>
    internal static std.v* bmo(std.v* t, int* _Parg, std._Container_base0* _Pvector)
    {
        *(int**)t = _Parg;
        return t;
    }

    /// <summary>
    /// Stores _Parg, which points to a 24-byte string record, in t's first word.
    /// </summary>
    internal static std.r* bmp(std.r* t, std.dv* _Parg, std._Container_base0* _Pvector)
    {
        *(std.dv**)t = _Parg;
        return t;
    }

    internal static std.fo* bmq(std.ev* t)
    {
        return (std.fo*)t;
    }

    internal static void bmr(std.ev* t, pj.CallMediaInfo* A_0, pj.CallMediaInfo* A_1)
    {
    }

    /// <summary>
    /// Sets up 32-byte elements allocated by bse.
    /// </summary>
    internal static void bmu(std.ev* t, uint _Newcapacity)
    {
        pj.CallMediaInfo* ptr = (pj.CallMediaInfo*)bse((std.fo*)t, _Newcapacity);
        *(pj.CallMediaInfo**)t = ptr;
        *(pj.CallMediaInfo**)((nint)t + 4) = ptr;
        *(pj.CallMediaInfo**)((nint)t + 8) = (pj.CallMediaInfo*)((nint)ptr + _Newcapacity * 32u);
    }

    internal static void bmv(std.ev* t, pj.CallMediaInfo* _First, pj.CallMediaInfo* _Last)
    {
    }

    internal static std.fp* bmx(std.ew* t)
    {
        return (std.fp*)t;
    }

    internal static void bmy(std.ew* t, pj.RtcpFbCap* A_0, pj.RtcpFbCap* A_1)
    {
    }

    /// <summary>
    /// Sets up 76-byte elements allocated by bsh.
    /// </summary>
    internal static void bnb(std.ew* t, uint _Newcapacity)
    {
        pj.RtcpFbCap* ptr = (pj.RtcpFbCap*)bsh((std.fp*)t, _Newcapacity);
        *(pj.RtcpFbCap**)t = ptr;
        *(pj.RtcpFbCap**)((nint)t + 4) = ptr;
        *(pj.RtcpFbCap**)((nint)t + 8) = (pj.RtcpFbCap*)((nint)ptr + _Newcapacity * 76u);
    }

    /// <summary>
    /// Runs ats on each 76-byte element in [_First, _Last); an empty range makes no call.
    /// </summary>
    internal static void bnc(std.ew* t, pj.RtcpFbCap* _First, pj.RtcpFbCap* _Last)
    {
        pj.RtcpFbCap* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                ats(ptr);
                ptr = (pj.RtcpFbCap*)((nint)ptr + 76u);
            }
            while (ptr != _Last);
        }
    }

    internal static std.fq* bne(std.ec* t)
    {
        return (std.fq*)t;
    }

    internal static void bnf(std.ec* t, pj.SrtpCrypto* A_0, pj.SrtpCrypto* A_1)
    {
    }

    /// <summary>
    /// Sets up 52-byte elements allocated by bsk.
    /// </summary>
    internal static void bni(std.ec* t, uint _Newcapacity)
    {
        pj.SrtpCrypto* ptr = (pj.SrtpCrypto*)bsk((std.fq*)t, _Newcapacity);
        *(pj.SrtpCrypto**)t = ptr;
        *(pj.SrtpCrypto**)((nint)t + 4) = ptr;
        *(pj.SrtpCrypto**)((nint)t + 8) = (pj.SrtpCrypto*)((nint)ptr + _Newcapacity * 52u);
    }

    internal static std.fr* bnl(std.eb* t)
    {
        return (std.fr*)t;
    }

    internal static void bnm(std.eb* t, pj.AuthCredInfo* A_0, pj.AuthCredInfo* A_1)
    {
    }

    /// <summary>
    /// Sets up 176-byte elements allocated by bsn.
    /// </summary>
    internal static void bnp(std.eb* t, uint _Newcapacity)
    {
        pj.AuthCredInfo* ptr = (pj.AuthCredInfo*)bsn((std.fr*)t, _Newcapacity);
        *(pj.AuthCredInfo**)t = ptr;
        *(pj.AuthCredInfo**)((nint)t + 4) = ptr;
        *(pj.AuthCredInfo**)((nint)t + 8) = (pj.AuthCredInfo*)((nint)ptr + _Newcapacity * 176u);
    }

    internal static std.he* bns(std.dj* t)
    {
        return (std.he*)t;
    }

    /// <summary>
    /// Copy-assigns _Right into t. bfn runs on t first, then caf copies from _Right with a default
    /// _Copy_tag value; both are skipped when t == _Right.
    /// </summary>
    internal static std.dj* bnt(std.dj* t, std.dj* _Right)
    {
        if (t != _Right)
        {
            bfn(t);
            std.dj._Copy_tag _Tag = default(std.dj._Copy_tag);
            caf(t, _Right, _Tag);
        }

        return t;
    }

    internal static std.fs* bnu(std.dw* t)
    {
        return (std.fs*)t;
    }

    internal static void bnv(std.dw* t, std.dv* A_0, std.dv* A_1)
    {
    }

    /// <summary>
    /// Sets up 24-byte elements, the same size as the string record read by bhk (offsets 0 to 23),
    /// allocated by bst.
    /// </summary>
    internal static void bny(std.dw* t, uint _Newcapacity)
    {
        std.dv* ptr = (std.dv*)bst((std.fs*)t, _Newcapacity);
        *(std.dv**)t = ptr;
        *(std.dv**)((nint)t + 4) = ptr;
        *(std.dv**)((nint)t + 8) = (std.dv*)((nint)ptr + _Newcapacity * 24u);
    }

    internal static std.ft* bob(std.ex* t)
    {
        return (std.ft*)t;
    }

    internal static void boc(std.ex* t, pj.SslCertName* A_0, pj.SslCertName* A_1)
    {
    }

    /// <summary>
    /// Sets up 28-byte elements allocated by bsw.
    /// </summary>
    internal static void bof(std.ex* t, uint _Newcapacity)
    {
        pj.SslCertName* ptr = (pj.SslCertName*)bsw((std.ft*)t, _Newcapacity);
        *(pj.SslCertName**)t = ptr;
        *(pj.SslCertName**)((nint)t + 4) = ptr;
        *(pj.SslCertName**)((nint)t + 8) = (pj.SslCertName*)((nint)ptr + _Newcapacity * 28u);
    }

    internal static std.fu* boi(std.ed* t)
    {
        return (std.fu*)t;
    }

    internal static void boj(std.ed* t, pj.SipMultipartPart* A_0, pj.SipMultipartPart* A_1)
    {
    }

    /// <summary>
    /// Sets up 184-byte elements allocated by bsz.
    /// </summary>
    internal static void bom(std.ed* t, uint _Newcapacity)
    {
        pj.SipMultipartPart* ptr = (pj.SipMultipartPart*)bsz((std.fu*)t, _Newcapacity);
        *(pj.SipMultipartPart**)t = ptr;
        *(pj.SipMultipartPart**)((nint)t + 4) = ptr;
        *(pj.SipMultipartPart**)((nint)t + 8) = (pj.SipMultipartPart*)((nint)ptr + _Newcapacity * 184u);
    }

    /// <summary>
    /// Runs ahz on each 184-byte element in [_First, _Last); an empty range makes no call.
    /// </summary>
    internal static void bon(std.ed* t, pj.SipMultipartPart* _First, pj.SipMultipartPart* _Last)
    {
        pj.SipMultipartPart* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                ahz(ptr);
                ptr = (pj.SipMultipartPart*)((nint)ptr + 184u);
            }
            while (ptr != _Last);
        }
    }

    internal static std.fv* bop(std.ea* t)
    {
        return (std.fv*)t;
    }

    internal static void boq(std.ea* t, pj.SipHeader* A_0, pj.SipHeader* A_1)
    {
    }

    /// <summary>
    /// Sets up 88-byte elements allocated by btc.
    /// </summary>
    internal static void bot(std.ea* t, uint _Newcapacity)
    {
        pj.SipHeader* ptr = (pj.SipHeader*)btc((std.fv*)t, _Newcapacity);
        *(pj.SipHeader**)t = ptr;
        *(pj.SipHeader**)((nint)t + 4) = ptr;
        *(pj.SipHeader**)((nint)t + 8) = (pj.SipHeader*)((nint)ptr + _Newcapacity * 88u);
    }

    internal static std.fw* bow(std.es* t)
    {
        return (std.fw*)t;
    }

    internal static void box(std.es* t, pj.CodecFmtp* A_0, pj.CodecFmtp* A_1)
    {
    }

    /// <summary>
    /// Sets up 48-byte elements allocated by btf.
    /// </summary>
    internal static void bpa(std.es* t, uint _Newcapacity)
    {
        pj.CodecFmtp* ptr = (pj.CodecFmtp*)btf((std.fw*)t, _Newcapacity);
        *(pj.CodecFmtp**)t = ptr;
        *(pj.CodecFmtp**)((nint)t + 4) = ptr;
        *(pj.CodecFmtp**)((nint)t + 8) = (pj.CodecFmtp*)((nint)ptr + _Newcapacity * 48u);
    }

    internal static std.fx* bpd(std.eu* t)
    {
        return (std.fx*)t;
    }

    internal static void bpe(std.eu* t, pj.MediaFormatVideo* A_0, pj.MediaFormatVideo* A_1)
    {
    }

    /// <summary>
    /// Sets up 32-byte elements allocated by bti.
    /// </summary>
    internal static void bph(std.eu* t, uint _Newcapacity)
    {
        pj.MediaFormatVideo* ptr = (pj.MediaFormatVideo*)bti((std.fx*)t, _Newcapacity);
        *(pj.MediaFormatVideo**)t = ptr;
        *(pj.MediaFormatVideo**)((nint)t + 4) = ptr;
        *(pj.MediaFormatVideo**)((nint)t + 8) = (pj.MediaFormatVideo*)((nint)ptr + _Newcapacity * 32u);
    }

    internal static void bpi(std.eu* t, pj.MediaFormatVideo* _First, pj.MediaFormatVideo* _Last)
    {
    }

    internal static std.fy* bpk(std.et* t)
    {
        return (std.fy*)t;
    }

    internal static void bpl(std.et* t, pj.MediaFormatAudio* A_0, pj.MediaFormatAudio* A_1)
    {
    }

    /// <summary>
    /// Sets up 32-byte elements allocated by btl.
    /// </summary>
    internal static void bpo(std.et* t, uint _Newcapacity)
    {
        pj.MediaFormatAudio* ptr = (pj.MediaFormatAudio*)btl((std.fy*)t, _Newcapacity);
        *(pj.MediaFormatAudio**)t = ptr;
        *(pj.MediaFormatAudio**)((nint)t + 4) = ptr;
        *(pj.MediaFormatAudio**)((nint)t + 8) = (pj.MediaFormatAudio*)((nint)ptr + _Newcapacity * 32u);
    }

    internal static void bpp(std.et* t, pj.MediaFormatAudio* _First, pj.MediaFormatAudio* _Last)
    {
    }

    internal static std.fz* bpr(std.dx* t)
    {
        return (std.fz*)t;
    }

    internal static void bps(std.dx* t, int* A_0, int* A_1)
    {
    }

    /// <summary>
    /// Sets up 4-byte int elements allocated by btp.
    /// </summary>
    internal static void bpv(std.dx* t, uint _Newcapacity)
    {
        int* ptr = (int*)btp((std.fz*)t, _Newcapacity);
        *(int**)t = ptr;
        *(int**)((nint)t + 4) = ptr;
        *(int**)((nint)t + 8) = (int*)((nint)ptr + _Newcapacity * 4u);
    }

    internal static void bpw(std.dx* t, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Puts the record into its empty inline state: length 0, capacity 15, and a 0 in the first
    /// inline byte. Capacity 15 is below the 16 threshold used by bhk and bhl, so later reads use
    /// the inline bytes instead of treating the first word as a pointer.
    /// </summary>
    internal static void bpz(std.dv* t)
    {
        *(int*)((nint)t + 16) = 0;
        *(int*)((nint)t + 20) = 15;
        *(sbyte*)t = 0;
    }

    internal static void bqd(std.gd._Bxty* t)
    {
    }

    /// <summary>
    /// Moves three words from _Right into t and zeroes _Right. Unlike ddq, there is no self check
    /// and nothing runs on t's old values, so they are simply overwritten; passing the same object
    /// for both leaves all three words 0.
    /// </summary>
    internal static void bqe(std.hh* t, std.hh* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    /// <summary>
    /// Returns a block for _Count elements of 72 bytes. 59652323 is the largest count whose byte
    /// size fits in a uint (59652323*72 = 4294967256, and one more would pass 4294967295), so
    /// larger counts reach aby before the multiply.
    /// </summary>
    internal static pj.VideoDevInfo* bqg(std.ez* t, uint _Count)
    {
        if (_Count > 59652323u)
        {
            aby();
        }

        uint num = _Count * 72u;

        void* result;
        // Byte sizes of 4096 or more go to cke and smaller nonzero sizes go to @new; zero bytes
        // returns null without any call. Example: 56 elements is 4032 bytes and uses @new, while
        // 57 elements is 4104 bytes and uses cke.
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.VideoDevInfo*)result;
    }

    /// <summary>
    /// Same routing for 4-byte pointers; the limit 1073741823 gives 1073741823*4 = 4294967292, the
    /// largest multiple of 4 within a uint.
    /// </summary>
    internal static pj.VideoDevInfo** bqj(std.fa* t, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            aby();
        }

        uint num = _Count * 4u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.VideoDevInfo**)result;
    }

    /// <summary>
    /// Same unchecked three-word move as bqe: t's old words are overwritten and _Right ends all
    /// zero.
    /// </summary>
    internal static void bql(std.hi* t, std.hi* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    /// <summary>
    /// Limit check for 52-byte elements: 82595524*52 = 4294967248 fits in a uint, and one more
    /// element would not.
    /// </summary>
    internal static pj.CodecInfo* bqn(std.fb* t, uint _Count)
    {
        if (_Count > 82595524u)
        {
            aby();
        }

        uint num = _Count * 52u;

        void* result;
        // Example: 78 elements is 4056 bytes and uses @new; 79 elements is 4108 bytes and uses
        // cke.
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.CodecInfo*)result;
    }

    /// <summary>
    /// Same routing as bqj, for 4-byte pointers.
    /// </summary>
    internal static pj.CodecInfo** bqq(std.fc* t, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            aby();
        }

        uint num = _Count * 4u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.CodecInfo**)result;
    }

    /// <summary>
    /// Unchecked three-word move; _Right ends all zero.
    /// </summary>
    internal static void bqs(std.hj* t, std.hj* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    /// <summary>
    /// Limit check for 80-byte elements: 53687091*80 = 4294967280 is the largest such size within a
    /// uint.
    /// </summary>
    internal static pj.AudioDevInfo* bqu(std.fd* t, uint _Count)
    {
        if (_Count > 53687091u)
        {
            aby();
        }

        uint num = _Count * 80u;

        void* result;
        // Example: 51 elements is 4080 bytes and uses @new; 52 elements is 4160 bytes and uses
        // cke.
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.AudioDevInfo*)result;
    }

    /// <summary>
    /// Same routing as bqj, for 4-byte pointers.
    /// </summary>
    internal static pj.AudioDevInfo** bqx(std.fe* t, uint _Count)
    {
        if (_Count > 1073741823u)
        {
            aby();
        }

        uint num = _Count * 4u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.AudioDevInfo**)result;
    }

    /// <summary>
    /// Unchecked three-word move; _Right ends all zero.
    /// </summary>
    internal static void bqz(std.hk* t, std.hk* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    /// <summary>
    /// Limit check for 32-byte elements: 134217727*32 = 4294967264.
    /// </summary>
    internal static pj.ToneDigitMapDigit* brb(std.ff* t, uint _Count)
    {
        if (_Count > 134217727u)
        {
            aby();
        }

        uint num = _Count * 32u;

        void* result;
        // Exactly 4096 bytes counts as large: 127 elements (4064 bytes) uses @new, while 128
        // elements (4096 bytes) uses cke.
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.ToneDigitMapDigit*)result;
    }

    internal static pj.ToneDigit* bre(std.fg* t, uint _Count)
    {
        if (_Count > 536870911u)
        {
            aby();
        }

        uint num = _Count * 8u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.ToneDigit*)result;
    }

    internal static pj.ToneDesc* brh(std.fh* t, uint _Count)
    {
        if (_Count > 357913941u)
        {
            aby();
        }

        uint num = _Count * 12u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.ToneDesc*)result;
    }

    /// <summary>
    /// Unchecked three-word move; _Right ends all zero.
    /// </summary>
    internal static void brj(std.hl* t, std.hl* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    /// <summary>
    /// Same limit and size routing as brh, since the element size is also 12 bytes.
    /// </summary>
    internal static pj.VideoMedia* brl(std.fi* t, uint _Count)
    {
        if (_Count > 357913941u)
        {
            aby();
        }

        uint num = _Count * 12u;

        void* result;
        if (num >= 4096u)
        {
            result = cke(num);
        }
        else if (num != 0)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }

        return (pj.VideoMedia*)result;
    }

    /// <summary>
    /// Unchecked three-word move with no self check; t's previous words are overwritten and _Right
    /// ends all zero.
    /// </summary>
    internal static void brn(std.hm* t, std.hm* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)t + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }
}
