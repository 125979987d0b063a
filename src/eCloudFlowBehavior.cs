/// <summary>
/// Alternative cloud layer behavior for Tiled maps
/// </summary>
public enum eCloudFlowBehavior
{
    /// <summary>
    /// SwitchLeftRight is 0, so it is the default when unset.
    /// </summary>
    SwitchLeftRight,
    FlowTheSameWay
}
