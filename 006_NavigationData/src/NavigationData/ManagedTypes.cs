namespace NavigationData
{
  /// <summary>Answer of a notification handler.</summary>
  public enum belnotiaHandlerResponse
  {
    Success,
    Cancel
  }

  /// <summary>Answer of a managed filter for one record.</summary>
  public enum FilterStatus
  {
    Accept,
    Skip,
    Stop
  }

  public enum IndexSeekType
  {
    Scan,
    Equal,
    Less,
    Greater,
    LessOrEqual,
    GreaterOrEqual
  }

  public enum belnotiaNetSyncDirection
  {
    PCToUnit,
    UnitToPC
  }

  public enum belnotiaNetConflictResolution
  {
    CR_SOURCE,
    CR_TARGET
  }

  /// <summary>The value of UDS.Null.</summary>
  public struct belnotiaNullVal
  {
  }

  /// <summary>Describes a change in a context, handed to OnNotify.</summary>
  public class pelneRaNotification
  {
  }

  /// <summary>Address synchronization; held by the sync context through a gcroot.</summary>
  public class belnotiaCAddrSync
  {
  }

  /// <summary>Native filter object that asks its managed filter for each record.</summary>
  public struct belnotiaCUdsGetFilter
  {
  }
}
