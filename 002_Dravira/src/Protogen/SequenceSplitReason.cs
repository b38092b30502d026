/*
 * Lists the reasons a recorded sequence was split, as a proto enum whose value names are kept for
 * JSON and reflection.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protogen {
  #region Enums
  /// <summary>
  /// The numbers are the values written on the wire, so changing one alters the meaning of data
  /// already encoded. Values run from 0 to 11 without gaps, so the next unused number is 12.
  /// </summary>
  public enum SequenceSplitReason {
    [pbr::OriginalName("SPLIT_REASON_UNKNOWN")] SplitReasonUnknown = 0,
    [pbr::OriginalName("END_OF_SEQUENCE")] EndOfSequence = 1,
    [pbr::OriginalName("MAX_DISTANCE_EXCEEDED")] MaxDistanceExceeded = 2,
    [pbr::OriginalName("TRACKING_STATUS_CHANGED_TO_GOOD")] TrackingStatusChangedToGood = 3,
    [pbr::OriginalName("TRACKING_STATUS_CHANGED_TO_LIMITED")] TrackingStatusChangedToLimited = 4,
    [pbr::OriginalName("TRACKING_STATUS_CHANGED_TO_FAILURE")] TrackingStatusChangedToFailure = 5,
    [pbr::OriginalName("TRACKING_POSITION_JUMP")] TrackingPositionJump = 6,
    [pbr::OriginalName("TRACKING_ROTATION_JUMP")] TrackingRotationJump = 7,
    /// <summary>
    /// NotSplitYet sits among the split causes as value 8 and marks a sequence that has not been
    /// split.
    /// </summary>
    [pbr::OriginalName("NOT_SPLIT_YET")] NotSplitYet = 8,
    [pbr::OriginalName("TRACKING_TOO_SHORT")] TrackingTooShort = 9,
    [pbr::OriginalName("MAX_DURATION_EXCEEDED")] MaxDurationExceeded = 10,
    [pbr::OriginalName("TRACKING_POSITION_ACCELERATION_JUMP")] TrackingPositionAccelerationJump = 11,
  }

  #endregion
}

#endregion Designer generated code
