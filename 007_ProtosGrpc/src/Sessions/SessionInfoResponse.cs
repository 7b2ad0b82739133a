#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Sessions {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class SessionInfoResponse : pb::IMessage<SessionInfoResponse>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<SessionInfoResponse> _parser = new pb::MessageParser<SessionInfoResponse>(() => new SessionInfoResponse());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<SessionInfoResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return SessionsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "must_re_login" field.</summary>
    public const int MustReLoginFieldNumber = 1;
    private bool mustReLogin_;

    /// <summary>Field number for the "must_change_password" field.</summary>
    public const int MustChangePasswordFieldNumber = 2;
    private bool mustChangePassword_;

    /// <summary>Field number for the "session_id" field.</summary>
    public const int SessionIdFieldNumber = 3;
    private string sessionId_ = "";

    /// <summary>Field number for the "user_id" field.</summary>
    public const int UserIdFieldNumber = 4;
    private int userId_;

    /// <summary>Field number for the "user_label" field.</summary>
    public const int UserLabelFieldNumber = 5;
    private string userLabel_ = "";

    /// <summary>Field number for the "user_type" field.</summary>
    public const int UserTypeFieldNumber = 6;
    private global::BRIRAREN.Libs.Sessions.EnumUserType userType_ = global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined;

    /// <summary>Field number for the "group_id" field.</summary>
    public const int GroupIdFieldNumber = 7;
    private int groupId_;

    /// <summary>Field number for the "user_permissions" field.</summary>
    public const int UserPermissionsFieldNumber = 8;
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Sessions.EnumUserPermission> _repeated_userPermissions_codec
        = pb::FieldCodec.ForEnum(66, x => (int) x, x => (global::BRIRAREN.Libs.Sessions.EnumUserPermission) x);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Sessions.EnumUserPermission> userPermissions_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Sessions.EnumUserPermission>();

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 9;
    private string requestId_ = "";

    /// <summary>Field number for the "language_code" field.</summary>
    public const int LanguageCodeFieldNumber = 10;
    private string languageCode_ = "";

    /// <summary>Field number for the "branch_id" field.</summary>
    public const int BranchIdFieldNumber = 11;
    private int branchId_;

    /// <summary>Field number for the "warnings" field.</summary>
    public const int WarningsFieldNumber = 101;
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();

    /// <summary>Field number for the "errors" field.</summary>
    public const int ErrorsFieldNumber = 102;
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionInfoResponse() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionInfoResponse(SessionInfoResponse other) : this() {
      mustReLogin_ = other.mustReLogin_;
      mustChangePassword_ = other.mustChangePassword_;
      sessionId_ = other.sessionId_;
      userId_ = other.userId_;
      userLabel_ = other.userLabel_;
      userType_ = other.userType_;
      groupId_ = other.groupId_;
      userPermissions_ = other.userPermissions_.Clone();
      requestId_ = other.requestId_;
      languageCode_ = other.languageCode_;
      branchId_ = other.branchId_;
      warnings_ = other.warnings_.Clone();
      errors_ = other.errors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionInfoResponse Clone() {
      return new SessionInfoResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MustReLogin {
      get { return mustReLogin_; }
      set {
        mustReLogin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool MustChangePassword {
      get { return mustChangePassword_; }
      set {
        mustChangePassword_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string SessionId {
      get { return sessionId_; }
      set {
        sessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string UserLabel {
      get { return userLabel_; }
      set {
        userLabel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::BRIRAREN.Libs.Sessions.EnumUserType UserType {
      get { return userType_; }
      set {
        userType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Sessions.EnumUserPermission> UserPermissions {
      get { return userPermissions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestId {
      get { return requestId_; }
      set {
        requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string LanguageCode {
      get { return languageCode_; }
      set {
        languageCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int BranchId {
      get { return branchId_; }
      set {
        branchId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
      get { return warnings_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
      get { return errors_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SessionInfoResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(SessionInfoResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MustReLogin != other.MustReLogin) return false;
      if (MustChangePassword != other.MustChangePassword) return false;
      if (SessionId != other.SessionId) return false;
      if (UserId != other.UserId) return false;
      if (UserLabel != other.UserLabel) return false;
      if (UserType != other.UserType) return false;
      if (GroupId != other.GroupId) return false;
      if(!userPermissions_.Equals(other.userPermissions_)) return false;
      if (RequestId != other.RequestId) return false;
      if (LanguageCode != other.LanguageCode) return false;
      if (BranchId != other.BranchId) return false;
      if(!warnings_.Equals(other.warnings_)) return false;
      if(!errors_.Equals(other.errors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (MustReLogin != false) hash ^= MustReLogin.GetHashCode();
      if (MustChangePassword != false) hash ^= MustChangePassword.GetHashCode();
      if (SessionId.Length != 0) hash ^= SessionId.GetHashCode();
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (UserLabel.Length != 0) hash ^= UserLabel.GetHashCode();
      if (UserType != global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined) hash ^= UserType.GetHashCode();
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      hash ^= userPermissions_.GetHashCode();
      if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
      if (LanguageCode.Length != 0) hash ^= LanguageCode.GetHashCode();
      if (BranchId != 0) hash ^= BranchId.GetHashCode();
      hash ^= warnings_.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (MustReLogin != false) {
        output.WriteRawTag(8);
        output.WriteBool(MustReLogin);
      }
      if (MustChangePassword != false) {
        output.WriteRawTag(16);
        output.WriteBool(MustChangePassword);
      }
      if (SessionId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SessionId);
      }
      if (UserId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UserId);
      }
      if (UserLabel.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(UserLabel);
      }
      if (UserType != global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined) {
        output.WriteRawTag(48);
        output.WriteEnum((int) UserType);
      }
      if (GroupId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(GroupId);
      }
      userPermissions_.WriteTo(output, _repeated_userPermissions_codec);
      if (RequestId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(RequestId);
      }
      if (LanguageCode.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(LanguageCode);
      }
      if (BranchId != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(BranchId);
      }
      warnings_.WriteTo(output, _repeated_warnings_codec);
      errors_.WriteTo(output, _repeated_errors_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (MustReLogin != false) {
        output.WriteRawTag(8);
        output.WriteBool(MustReLogin);
      }
      if (MustChangePassword != false) {
        output.WriteRawTag(16);
        output.WriteBool(MustChangePassword);
      }
      if (SessionId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SessionId);
      }
      if (UserId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(UserId);
      }
      if (UserLabel.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(UserLabel);
      }
      if (UserType != global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined) {
        output.WriteRawTag(48);
        output.WriteEnum((int) UserType);
      }
      if (GroupId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(GroupId);
      }
      userPermissions_.WriteTo(ref output, _repeated_userPermissions_codec);
      if (RequestId.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(RequestId);
      }
      if (LanguageCode.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(LanguageCode);
      }
      if (BranchId != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(BranchId);
      }
      warnings_.WriteTo(ref output, _repeated_warnings_codec);
      errors_.WriteTo(ref output, _repeated_errors_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (MustReLogin != false) {
        size += 1 + 1;
      }
      if (MustChangePassword != false) {
        size += 1 + 1;
      }
      if (SessionId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionId);
      }
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserId);
      }
      if (UserLabel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserLabel);
      }
      if (UserType != global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UserType);
      }
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      size += userPermissions_.CalculateSize(_repeated_userPermissions_codec);
      if (RequestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
      }
      if (LanguageCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LanguageCode);
      }
      if (BranchId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BranchId);
      }
      size += warnings_.CalculateSize(_repeated_warnings_codec);
      size += errors_.CalculateSize(_repeated_errors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(SessionInfoResponse other) {
      if (other == null) {
        return;
      }
      if (other.MustReLogin != false) {
        MustReLogin = other.MustReLogin;
      }
      if (other.MustChangePassword != false) {
        MustChangePassword = other.MustChangePassword;
      }
      if (other.SessionId.Length != 0) {
        SessionId = other.SessionId;
      }
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.UserLabel.Length != 0) {
        UserLabel = other.UserLabel;
      }
      if (other.UserType != global::BRIRAREN.Libs.Sessions.EnumUserType.Undefined) {
        UserType = other.UserType;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      userPermissions_.Add(other.userPermissions_);
      if (other.RequestId.Length != 0) {
        RequestId = other.RequestId;
      }
      if (other.LanguageCode.Length != 0) {
        LanguageCode = other.LanguageCode;
      }
      if (other.BranchId != 0) {
        BranchId = other.BranchId;
      }
      warnings_.Add(other.warnings_);
      errors_.Add(other.errors_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            MustReLogin = input.ReadBool();
            break;
          }
          case 16: {
            MustChangePassword = input.ReadBool();
            break;
          }
          case 26: {
            SessionId = input.ReadString();
            break;
          }
          case 32: {
            UserId = input.ReadInt32();
            break;
          }
          case 42: {
            UserLabel = input.ReadString();
            break;
          }
          case 48: {
            UserType = (global::BRIRAREN.Libs.Sessions.EnumUserType) input.ReadEnum();
            break;
          }
          case 56: {
            GroupId = input.ReadInt32();
            break;
          }
          case 66:
          case 64: {
            userPermissions_.AddEntriesFrom(input, _repeated_userPermissions_codec);
            break;
          }
          case 74: {
            RequestId = input.ReadString();
            break;
          }
          case 82: {
            LanguageCode = input.ReadString();
            break;
          }
          case 88: {
            BranchId = input.ReadInt32();
            break;
          }
          case 810: {
            warnings_.AddEntriesFrom(input, _repeated_warnings_codec);
            break;
          }
          case 818: {
            errors_.AddEntriesFrom(input, _repeated_errors_codec);
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            MustReLogin = input.ReadBool();
            break;
          }
          case 16: {
            MustChangePassword = input.ReadBool();
            break;
          }
          case 26: {
            SessionId = input.ReadString();
            break;
          }
          case 32: {
            UserId = input.ReadInt32();
            break;
          }
          case 42: {
            UserLabel = input.ReadString();
            break;
          }
          case 48: {
            UserType = (global::BRIRAREN.Libs.Sessions.EnumUserType) input.ReadEnum();
            break;
          }
          case 56: {
            GroupId = input.ReadInt32();
            break;
          }
          case 66:
          case 64: {
            userPermissions_.AddEntriesFrom(ref input, _repeated_userPermissions_codec);
            break;
          }
          case 74: {
            RequestId = input.ReadString();
            break;
          }
          case 82: {
            LanguageCode = input.ReadString();
            break;
          }
          case 88: {
            BranchId = input.ReadInt32();
            break;
          }
          case 810: {
            warnings_.AddEntriesFrom(ref input, _repeated_warnings_codec);
            break;
          }
          case 818: {
            errors_.AddEntriesFrom(ref input, _repeated_errors_codec);
            break;
          }
        }
      }
    }
    #endif

  }

}

#endregion Designer generated code
