/*
 * Gives the result codes for the VpsFrontend.Protogen namespace, with each code tied to its proto
 * name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VpsFrontend.Protogen {
  #region Enums
  /// <summary>
  /// Unspecified is zero and differs from Success, so a check against Success does not read a
  /// status that was never set as a success. JSON writes values by their full names, such as
  /// STATUS_CODE_NOT_FOUND.
  /// </summary>
  public enum StatusCode {
    [pbr::OriginalName("STATUS_CODE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("STATUS_CODE_SUCCESS")] Success = 1,
    [pbr::OriginalName("STATUS_CODE_FAIL")] Fail = 2,
    [pbr::OriginalName("STATUS_CODE_LIMITED")] Limited = 3,
    [pbr::OriginalName("STATUS_CODE_NOT_FOUND")] NotFound = 4,
    [pbr::OriginalName("STATUS_CODE_PERMISSION_DENIED")] PermissionDenied = 5,
    [pbr::OriginalName("STATUS_CODE_INVALID_ARGUMENT")] InvalidArgument = 6,
    [pbr::OriginalName("STATUS_CODE_INTERNAL")] Internal = 7,
    [pbr::OriginalName("STATUS_CODE_ALREADY_EXISTS")] AlreadyExists = 8,
  }

  #endregion
}

#endregion Designer generated code
