internal partial class Module1 {
  /// <summary>
  /// Frees an OnIncomingCallParam block: a null pointer does nothing; otherwise acp runs on the
  /// pj.SipRxData embedded at offset 4, and then the 80-byte block is released with delete.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnIncomingCallParam___(void* jarg1) {
    if (jarg1 != null) {
      // acp has to run before delete, because the embedded member sits inside the block that
      // delete releases.
      acp((pj.SipRxData*)((byte*)jarg1 + 4));
      // The size passed to delete equals the block's size: offset 4 plus the 76 bytes a
      // pj.SipRxData spans in this file, 4 + 76 = 80.
      delete(jarg1, 80u);
    }
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnRegStartedParam_renew_set___(void* jarg1, uint jarg2) {
    // Any nonzero value counts as true, so jarg2 = 2 is stored the same way as jarg2 = 1.
    bool renew = jarg2 != 0u;
    if (jarg1 != null) {
      *(bool*)jarg1 = renew;
    }
  }
  /// <summary>
  /// Reads the flag at offset 0 as a raw byte and widens it to uint, so it gives 0 or 1 after a
  /// write through the setter; there is no null check, so jarg1 must point to a live object.
  /// </summary>
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_OnRegStartedParam_renew_get___(void* jarg1) {
    return *(byte*)jarg1;
  }
  /// <summary>
  /// The OnRegStartedParam block is one byte, holding only the renew flag at offset 0.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnRegStartedParam___(void* jarg1) {
    delete(jarg1, 1u);
  }
  /// <summary>
  /// OnRegStateParam layout as these accessors use it: status at 0, code at 4, rdata at 32,
  /// expiration at 108.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_status_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)jarg1 = jarg2;
    }
  }
  /// <summary>
  /// Like every getter here, this one reads through jarg1 without a null check, unlike the setters,
  /// which skip the write when jarg1 is null.
  /// </summary>
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_status_get___(void* jarg1) {
    return *(int*)jarg1;
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_code_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 4) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_code_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 4);
  }
  /// <summary>
  /// Copies the source into the object's own embedded rdata through axo; the pointer jarg2 itself
  /// is not stored.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      // The embedded pj.SipRxData runs from offset 32 to offset 108, where expiration begins,
      // which gives the 76-byte span used throughout this file.
      axo((pj.SipRxData*)((byte*)jarg1 + 32), (pj.SipRxData*)jarg2);
    }
  }
  /// <summary>
  /// Returns the address of the embedded field, not a copy, so writes through it change the parent
  /// object, and the pointer is valid only while the parent is alive.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 32;
  }
  /// <summary>
  /// The expiration value is stored unchanged as a 32-bit unsigned integer at offset 108.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_expiration_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 108) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_OnRegStateParam_expiration_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 108);
  }
  /// <summary>
  /// Stores the raw pointer value only; the pointee is not copied, so the caller keeps ownership of
  /// it.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_srvPres_set___(void* jarg1, void* jarg2) {
    // The offsets give this pointer 4 bytes, because rdata's neighbour code sits at offset 104 and
    // other pointer fields in this file are followed by a field at offset 4.
    if (jarg1 != null) {
      *(void**)jarg1 = jarg2;
    }
  }
  /// <summary>
  /// Returns the stored pointer as is, which is null if nothing was ever assigned.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_srvPres_get___(void* jarg1) {
    return *(void**)jarg1;
  }
  /// <summary>
  /// Same copy-into-embedded pattern as OnRegStateParam, with rdata at offset 28 here; 28 + 76 =
  /// 104, where code starts.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      axo((pj.SipRxData*)((byte*)jarg1 + 28), (pj.SipRxData*)jarg2);
    }
  }
  /// <summary>
  /// Interior pointer into the parent, with the same lifetime rule as the other rdata getters.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 28;
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_code_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 104) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_code_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 104);
  }
  /// <summary>
  /// Copies the option through ayc into the pj.SipTxOption embedded at offset 132 instead of
  /// keeping jarg2.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_txOption_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      // The field runs from 132 to the end of the 276-byte block, so a pj.SipTxOption spans 144
      // bytes; PresNotifyParam agrees, since 60 + 144 = 204.
      ayc((pj.SipTxOption*)((byte*)jarg1 + 132), (pj.SipTxOption*)jarg2);
    }
  }
  /// <summary>
  /// Returns the embedded option's address; changes made through it land in the parent.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnIncomingSubscribeParam_txOption_get___(void* jarg1) {
    return (byte*)jarg1 + 132;
  }
  /// <summary>
  /// Null-tolerant delete: azt runs on the whole object first, then the 276-byte block is released.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnIncomingSubscribeParam___(void* jarg1) {
    if (jarg1 != null) {
      azt((pj.OnIncomingSubscribeParam*)jarg1);
      delete(jarg1, 276u);
    }
  }
  /// <summary>
  /// rdata is at offset 120, and 120 + 76 = 196 matches the block size that delete uses below.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnInstantMessageParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      axo((pj.SipRxData*)((byte*)jarg1 + 120), (pj.SipRxData*)jarg2);
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnInstantMessageParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 120;
  }
  /// <summary>
  /// Runs azv on the object, then releases 196 bytes; a null pointer skips both steps.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnInstantMessageParam___(void* jarg1) {
    if (jarg1 != null) {
      azv((pj.OnInstantMessageParam*)jarg1);
      delete(jarg1, 196u);
    }
  }
  /// <summary>
  /// userData is an opaque pointer at offset 0 that is stored and returned without being
  /// dereferenced.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_userData_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      *(void**)jarg1 = jarg2;
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_userData_get___(void* jarg1) {
    return *(void**)jarg1;
  }
  /// <summary>
  /// code is at offset 52, between userData at 0 and rdata at 80.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_code_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 52) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_code_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 52);
  }
  /// <summary>
  /// Copies through axo into the embedded rdata at offset 80, which runs to 156, the block size.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      axo((pj.SipRxData*)((byte*)jarg1 + 80), (pj.SipRxData*)jarg2);
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnInstantMessageStatusParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 80;
  }
  /// <summary>
  /// Runs azx on the object, then releases the 156-byte block; a null pointer skips both steps.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnInstantMessageStatusParam___(void* jarg1) {
    if (jarg1 != null) {
      azx((pj.OnInstantMessageStatusParam*)jarg1);
      delete(jarg1, 156u);
    }
  }
  /// <summary>
  /// The flag is stored at offset 72, and rdata begins at 76.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnTypingIndicationParam_isTyping_set___(void* jarg1, uint jarg2) {
    // Nonzero means true, so the stored byte is 1 for any nonzero input.
    bool isTyping = jarg2 != 0u;
    if (jarg1 != null) {
      *(bool*)((byte*)jarg1 + 72) = isTyping;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_OnTypingIndicationParam_isTyping_get___(void* jarg1) {
    // Gives back the stored byte widened to uint without normalizing it.
    return *((byte*)jarg1 + 72);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnTypingIndicationParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      axo((pj.SipRxData*)((byte*)jarg1 + 76), (pj.SipRxData*)jarg2);
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnTypingIndicationParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 76;
  }
  /// <summary>
  /// 76 + 76 = 152: the rdata field ends exactly at the block size released here, after azz runs.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnTypingIndicationParam___(void* jarg1) {
    if (jarg1 != null) {
      azz((pj.OnTypingIndicationParam*)jarg1);
      delete(jarg1, 152u);
    }
  }
  /// <summary>
  /// state is a 32-bit int at offset 0; rdata follows at offset 4.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnMwiInfoParam_state_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)jarg1 = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_OnMwiInfoParam_state_get___(void* jarg1) {
    return *(int*)jarg1;
  }
  /// <summary>
  /// Same embedded-copy rule as the other rdata setters; the field spans offsets 4 to 80.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_OnMwiInfoParam_rdata_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      axo((pj.SipRxData*)((byte*)jarg1 + 4), (pj.SipRxData*)jarg2);
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_OnMwiInfoParam_rdata_get___(void* jarg1) {
    return (byte*)jarg1 + 4;
  }
  /// <summary>
  /// Mirrors the OnIncomingCallParam delete: acp runs on the pj.SipRxData at offset 4, then the
  /// 80-byte block is released.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_OnMwiInfoParam___(void* jarg1) {
    if (jarg1 != null) {
      // Calling acp first matters, because delete on the next line releases the memory that holds
      // this member.
      acp((pj.SipRxData*)((byte*)jarg1 + 4));
      delete(jarg1, 80u);
    }
  }
  /// <summary>
  /// PresNotifyParam layout: srvPres pointer at 0, state at 4, withBody at 56, txOption at 60, 204
  /// bytes in all.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_srvPres_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      *(void**)jarg1 = jarg2;
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_srvPres_get___(void* jarg1) {
    return *(void**)jarg1;
  }
  /// <summary>
  /// state is written as a plain int; its range is not checked here.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_state_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 4) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_state_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 4);
  }
  /// <summary>
  /// Normalizes jarg2 so that any nonzero value becomes true before the byte at offset 56 is
  /// written.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_withBody_set___(void* jarg1, uint jarg2) {
    bool withBody = jarg2 != 0u;
    if (jarg1 != null) {
      *(bool*)((byte*)jarg1 + 56) = withBody;
    }
  }
  /// <summary>
  /// Returns the byte at offset 56 as 0 or 1 when it was set through the setter.
  /// </summary>
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_withBody_get___(void* jarg1) {
    return *((byte*)jarg1 + 56);
  }
  /// <summary>
  /// Copies through ayc into the option embedded at offset 60, the same way
  /// OnIncomingSubscribeParam does at offset 132.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_txOption_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      ayc((pj.SipTxOption*)((byte*)jarg1 + 60), (pj.SipTxOption*)jarg2);
    }
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_PresNotifyParam_txOption_get___(void* jarg1) {
    return (byte*)jarg1 + 60;
  }
  /// <summary>
  /// Runs baa on the whole object, then releases its 204 bytes; a null pointer does nothing.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_PresNotifyParam___(void* jarg1) {
    if (jarg1 != null) {
      baa((pj.PresNotifyParam*)jarg1);
      delete(jarg1, 204u);
    }
  }
  /// <summary>
  /// Forwards the pointer straight to dbt with no null check.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_Account_shutdown___(void* jarg1) {
    dbt((pj.Account*)jarg1);
  }
  /// <summary>
  /// Turns the bool from dbv into 1u or 0u for the uint return.
  /// </summary>
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_Account_isValid___(void* jarg1) {
    return dbv((pj.Account*)jarg1) ? 1u : 0u;
  }
  /// <summary>
  /// Same bool-to-uint conversion, applied to dbx's result.
  /// </summary>
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_Account_isDefault___(void* jarg1) {
    return dbx((pj.Account*)jarg1) ? 1u : 0u;
  }
  /// <summary>
  /// Returns dby's int result unchanged.
  /// </summary>
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_Account_getId___(void* jarg1) {
    return dby((pj.Account*)jarg1);
  }
  /// <summary>
  /// Takes an id instead of an object pointer and returns dbz's result cast to void*; whatever null
  /// means there passes through untouched.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_Account_lookup___(int jarg1) {
    return (void*)dbz(jarg1);
  }
  /// <summary>
  /// Copies one pj.AccountInfo into another field by field and returns target. The scalars at
  /// offsets 0, 4, 32, 33, 36, 40, 68 and 72 are copied directly, while the three std.dv fields at
  /// 8, 44 and 76 go through bpy and then bqc.
  /// </summary>
  internal static unsafe pj.AccountInfo* AssignAccountInfo(pj.AccountInfo* target, pj.AccountInfo* source) {
    *(int*)target = *(int*)source;
    *((byte*)target + 4) = *((byte*)source + 4);
    // The std.dv fields are 24 bytes apart in the layout: 8 to 32, and 44 to 68.
    std.dv* sourceUri = (std.dv*)((byte*)source + 8);
    std.dv* targetUri = (std.dv*)((byte*)target + 8);
    // When target and source are the same object the addresses are equal, so the bpy/bqc pair is
    // skipped and the field is left as it is.
    if (targetUri != sourceUri) {
      bpy(targetUri);
      bqc(targetUri, sourceUri);
    }
    *((byte*)target + 32) = *((byte*)source + 32);
    *((byte*)target + 33) = *((byte*)source + 33);
    *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
    *(int*)((byte*)target + 40) = *(int*)((byte*)source + 40);
    // Same guarded two-step copy as for the field at offset 8.
    std.dv* sourceStatusText = (std.dv*)((byte*)source + 44);
    std.dv* targetStatusText = (std.dv*)((byte*)target + 44);
    if (targetStatusText != sourceStatusText) {
      bpy(targetStatusText);
      bqc(targetStatusText, sourceStatusText);
    }
    *(int*)((byte*)target + 68) = *(int*)((byte*)source + 68);
    *((byte*)target + 72) = *((byte*)source + 72);
    // The last std.dv field follows the byte at offset 72, with padding up to 76.
    std.dv* sourceOnlineText = (std.dv*)((byte*)source + 76);
    std.dv* targetOnlineText = (std.dv*)((byte*)target + 76);
    if (targetOnlineText != sourceOnlineText) {
      bpy(targetOnlineText);
      bqc(targetOnlineText, sourceOnlineText);
    }
    // Returning target lets a caller use the result the way an assignment expression is used.
    return target;
  }
  /// <summary>
  /// A pj.MathStat is five 32-bit ints: n at 0, max at 4, min at 8, last at 12 and mean at 16,
  /// which is 20 bytes.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_MathStat_n_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)jarg1 = jarg2;
    }
  }
  /// <summary>
  /// Reads without a null check, as every getter here does.
  /// </summary>
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_MathStat_n_get___(void* jarg1) {
    return *(int*)jarg1;
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_MathStat_max_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 4) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_MathStat_max_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 4);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_MathStat_min_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 8) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_MathStat_min_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 8);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_MathStat_last_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 12) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_MathStat_last_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 12);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_MathStat_mean_set___(void* jarg1, int jarg2) {
    if (jarg1 != null) {
      *(int*)((byte*)jarg1 + 16) = jarg2;
    }
  }
  internal static unsafe int CSharp_pjsua2xamarinfpjsua2_MathStat_mean_get___(void* jarg1) {
    return *(int*)((byte*)jarg1 + 16);
  }
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_new_MathStat___() {
    pj.MathStat* memory = (pj.MathStat*)@new(20u);
    // The flag tells the finally block whether csk completed; it stays false only if csk throws.
    bool constructed = false;
    pj.MathStat* stat;
    try {
      // csk runs only on non-null memory, and its returned pointer becomes the result.
      stat = memory != null ? csk(memory) : null;
      constructed = true;
    } finally {
      // Frees the raw 20 bytes only when construction threw, so nothing leaks; the exception still
      // propagates.
      if (!constructed) {
        delete((void*)memory, 20u);
      }
    }
    // On success the caller owns the block and must release it with the matching 20-byte delete.
    return stat;
  }
  /// <summary>
  /// Releases 20 bytes with no other cleanup; a pj.MathStat has no members needing it in this file.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_MathStat___(void* jarg1) {
    delete(jarg1, 20u);
  }
  /// <summary>
  /// LossType is two uint counters, burst at 0 and random at 4, which is 8 bytes.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_LossType_burst_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)jarg1 = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_LossType_burst_get___(void* jarg1) {
    return *(uint*)jarg1;
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_LossType_random_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 4) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_LossType_random_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 4);
  }
  /// <summary>
  /// Frees 8 bytes, matching the two 4-byte fields.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_LossType___(void* jarg1) {
    delete(jarg1, 8u);
  }
  /// <summary>
  /// The update field is at offset 0, so its address is jarg1 itself; updateCount starts 8 bytes
  /// later.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_update_get___(void* jarg1) {
    return jarg1;
  }
  /// <summary>
  /// RtcpStreamStat counters are uints at 8, 12, 16, 20, 24, 28 and 32; values are stored
  /// unchanged, with no range check.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_updateCount_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 8) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_updateCount_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 8);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_pkt_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 12) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_pkt_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 12);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_bytes_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 16) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_bytes_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 16);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_discard_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 20) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_discard_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 20);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_loss_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 24) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_loss_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 24);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_reorder_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 28) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_reorder_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 28);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_dup_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 32) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_dup_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 32);
  }
  /// <summary>
  /// A pj.MathStat embedded at 36 that spans 20 bytes up to lossType at 56; a pointer to it is
  /// returned, not a copy.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_lossPeriodUsec_get___(void* jarg1) {
    return (byte*)jarg1 + 36;
  }
  /// <summary>
  /// The 8-byte LossType at 56 ends where jitterUsec begins at 64.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_lossType_get___(void* jarg1) {
    return (byte*)jarg1 + 56;
  }
  /// <summary>
  /// jitterUsec runs from 64 to 84, which is the full RtcpStreamStat size freed below.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStreamStat_jitterUsec_get___(void* jarg1) {
    return (byte*)jarg1 + 64;
  }
  /// <summary>
  /// 84 = 36 + 20 + 8 + 20: the fixed fields, two pj.MathStat members and a LossType.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_RtcpStreamStat___(void* jarg1) {
    delete(jarg1, 84u);
  }
  /// <summary>
  /// Runs bad on the pj.RtcpSdes, then releases its 168 bytes; a null pointer does nothing.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_RtcpSdes___(void* jarg1) {
    if (jarg1 != null) {
      bad((pj.RtcpSdes*)jarg1);
      delete(jarg1, 168u);
    }
  }
  /// <summary>
  /// start is at offset 0 and takes 8 bytes, since txStat begins at 8.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_start_get___(void* jarg1) {
    return jarg1;
  }
  /// <summary>
  /// txStat is an embedded RtcpStreamStat of 84 bytes, spanning 8 to 92.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_txStat_get___(void* jarg1) {
    return (byte*)jarg1 + 8;
  }
  /// <summary>
  /// rxStat follows directly, spanning 92 to 176.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_rxStat_get___(void* jarg1) {
    return (byte*)jarg1 + 92;
  }
  /// <summary>
  /// rttUsec is a pj.MathStat spanning 176 to 196.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_rttUsec_get___(void* jarg1) {
    return (byte*)jarg1 + 176;
  }
  /// <summary>
  /// rtpTxLastTs is a uint at 196.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStat_rtpTxLastTs_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 196) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_RtcpStat_rtpTxLastTs_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 196);
  }
  /// <summary>
  /// The 16-bit sequence number sits at 200, followed by 2 bytes of padding before rxIpdvUsec at
  /// 204.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStat_rtpTxLastSeq_set___(void* jarg1, ushort jarg2) {
    if (jarg1 != null) {
      *(ushort*)((byte*)jarg1 + 200) = jarg2;
    }
  }
  /// <summary>
  /// Reads exactly two bytes, so the value is always in 0..65535.
  /// </summary>
  internal static unsafe ushort CSharp_pjsua2xamarinfpjsua2_RtcpStat_rtpTxLastSeq_get___(void* jarg1) {
    return *(ushort*)((byte*)jarg1 + 200);
  }
  /// <summary>
  /// rxIpdvUsec is a pj.MathStat spanning 204 to 224.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_rxIpdvUsec_get___(void* jarg1) {
    return (byte*)jarg1 + 204;
  }
  /// <summary>
  /// rxRawJitterUsec is a pj.MathStat spanning 224 to 244, right before peerSdes.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_rxRawJitterUsec_get___(void* jarg1) {
    return (byte*)jarg1 + 224;
  }
  /// <summary>
  /// Copies the source into the embedded pj.RtcpSdes through AssignRtcpSdes instead of storing
  /// jarg2.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_RtcpStat_peerSdes_set___(void* jarg1, void* jarg2) {
    if (jarg1 != null) {
      AssignRtcpSdes((pj.RtcpSdes*)((byte*)jarg1 + 244), (pj.RtcpSdes*)jarg2);
    }
  }
  /// <summary>
  /// Copies a pj.RtcpSdes as seven std.dv entries, each 24 bytes apart, using bhl on each pair.
  /// </summary>
  internal static unsafe pj.RtcpSdes* AssignRtcpSdes(pj.RtcpSdes* target, pj.RtcpSdes* source) {
    // The offsets run 0, 24, 48, 72, 96, 120 and 144, so seven entries fill 7 × 24 = 168 bytes,
    // the size that delete_RtcpSdes releases.
    for (int offset = 0; offset <= 144; offset += 24) {
      bhl((std.dv*)((byte*)target + offset), (std.dv*)((byte*)source + offset));
    }
    // Returns target so the call can be chained the way an assignment can.
    return target;
  }
  /// <summary>
  /// Gives the address of the embedded pj.RtcpSdes, which stays valid only as long as the parent
  /// pj.RtcpStat.
  /// </summary>
  internal static unsafe void* CSharp_pjsua2xamarinfpjsua2_RtcpStat_peerSdes_get___(void* jarg1) {
    return (byte*)jarg1 + 244;
  }
  /// <summary>
  /// Initializes a pj.RtcpStat in memory the caller provides; it does not allocate. csk runs on
  /// each of the seven pj.MathStat members, and bac runs on peerSdes.
  /// </summary>
  internal static unsafe pj.RtcpStat* ConstructRtcpStat(pj.RtcpStat* stat) {
    pj.RtcpStreamStat* txStat = (pj.RtcpStreamStat*)((byte*)stat + 8);
    // Offsets 36 and 64 inside a stream stat are lossPeriodUsec and jitterUsec, so each stream
    // needs two csk calls.
    csk((pj.MathStat*)((byte*)txStat + 36));
    csk((pj.MathStat*)((byte*)txStat + 64));
    pj.RtcpStreamStat* rxStat = (pj.RtcpStreamStat*)((byte*)stat + 92);
    csk((pj.MathStat*)((byte*)rxStat + 36));
    csk((pj.MathStat*)((byte*)rxStat + 64));
    // These three calls cover rttUsec, rxIpdvUsec and rxRawJitterUsec, the pj.MathStat members
    // stored directly in pj.RtcpStat.
    csk((pj.MathStat*)((byte*)stat + 176));
    csk((pj.MathStat*)((byte*)stat + 204));
    csk((pj.MathStat*)((byte*)stat + 224));
    // peerSdes is set up last, through bac, at offset 244.
    bac((pj.RtcpSdes*)((byte*)stat + 244));
    return stat;
  }
  /// <summary>
  /// Releases a heap pj.RtcpStat: bad runs only on peerSdes, the single member given cleanup here,
  /// and then all 412 bytes are freed.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_delete_RtcpStat___(void* jarg1) {
    if (jarg1 != null) {
      // 244 + 168 = 412, so peerSdes ends exactly at the block size.
      bad((pj.RtcpSdes*)((byte*)jarg1 + 244));
      delete(jarg1, 412u);
    }
  }
  /// <summary>
  /// Same cleanup as the delete above but without freeing, for a pj.RtcpStat whose memory the
  /// caller owns; pairs with ConstructRtcpStat.
  /// </summary>
  internal static unsafe void DestructRtcpStat(pj.RtcpStat* stat) {
    bad((pj.RtcpSdes*)((byte*)stat + 244));
  }
  /// <summary>
  /// JbufState is ten consecutive uints, at offsets 0 through 36 in steps of 4.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_frameSize_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)jarg1 = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_frameSize_get___(void* jarg1) {
    return *(uint*)jarg1;
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_minPrefetch_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 4) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_minPrefetch_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 4);
  }
  /// <summary>
  /// maxPrefetch is at 8, after frameSize at 0 and minPrefetch at 4.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_maxPrefetch_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 8) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_maxPrefetch_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 8);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_burst_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 12) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_burst_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 12);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_prefetch_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 16) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_prefetch_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 16);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_size_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 20) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_size_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 20);
  }
  /// <summary>
  /// The delay fields run avgDelayMsec at 24, minDelayMsec at 28, maxDelayMsec at 32 and
  /// devDelayMsec at 36, all unsigned and unchecked.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_avgDelayMsec_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 24) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_avgDelayMsec_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 24);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_minDelayMsec_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 28) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_minDelayMsec_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 28);
  }
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_maxDelayMsec_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 32) = jarg2;
    }
  }
  internal static unsafe uint CSharp_pjsua2xamarinfpjsua2_JbufState_maxDelayMsec_get___(void* jarg1) {
    return *(uint*)((byte*)jarg1 + 32);
  }
  /// <summary>
  /// devDelayMsec at 36 is the last field, so a JbufState spans 40 bytes in this layout.
  /// </summary>
  internal static unsafe void CSharp_pjsua2xamarinfpjsua2_JbufState_devDelayMsec_set___(void* jarg1, uint jarg2) {
    if (jarg1 != null) {
      *(uint*)((byte*)jarg1 + 36) = jarg2;
    }
  }
}
