// Stand-in for the Branch deep-link SDK: the session hands each link that is delivered to it (by the Player's
// `link` command or a test) to the listener registered with initSession.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

public delegate void BranchCallbackWithBranchUniversalObject(BranchUniversalObject universalObject, BranchLinkProperties linkProperties, string error);

public class BranchUniversalObject
{
    /// <summary>The link's custom data, with Branch's own keys such as "+click_timestamp".</summary>
    public Dictionary<string, string> metadata = new Dictionary<string, string>();

    /// <summary>The object as JSON, its metadata as one JSON-encoded string.</summary>
    public string ToJsonString() => JsonConvert.SerializeObject(new { metadata = JsonConvert.SerializeObject(metadata) });
}

public class BranchLinkProperties
{
    public Dictionary<string, string> controlParams = new Dictionary<string, string>();

    public string ToJsonString() => JsonConvert.SerializeObject(new { control_params = controlParams });
}

public static class Branch
{
    private static BranchCallbackWithBranchUniversalObject _listener;

    public static void initSession(BranchCallbackWithBranchUniversalObject callback) => _listener = callback;

    /// <summary>
    /// Opens a link: its parameters go to the control params and the metadata; a "+click_timestamp" given stays
    /// (a link delivered again carries the same one), otherwise the click is stamped now.
    /// </summary>
    public static void DeliverLink(IDictionary<string, string> parameters)
    {
        var buo = new BranchUniversalObject { metadata = new Dictionary<string, string>(parameters) };
        if (!buo.metadata.ContainsKey("+click_timestamp")) buo.metadata["+click_timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        var properties = new BranchLinkProperties();
        foreach (var p in parameters) if (!p.Key.StartsWith("+")) properties.controlParams[p.Key] = p.Value;
        _listener?.Invoke(buo, properties, null);
    }
}
