using UnityEngine;

/// <summary>
/// Experimental processing options for the trace pipeline, serialized to JSON.
/// </summary>
internal class CustomProcessingOptions
{
    /// <summary>
    /// JsonUtility stores enums as integers, so reordering or inserting members changes what saved
    /// settings mean.
    /// </summary>
    public enum Type { NONE, TIME_UNTIL_NEXT, CUMULATIVE_SUM };
    public enum Filter { LOW_PASS, HIGH_PASS, BAND_PASS }

    public const string CUSTOM_PROCESSING_OPTIONS_KEY = "TRACE_PIPELINE_CUSTOM_PROCESSING_OPTIONS";

    public Type ProcessingType;
    public Filter HealthFilter;
    
    public string Serialize()
    {
        // JsonUtility writes only the public fields ProcessingType and HealthFilter.
        return JsonUtility.ToJson(this);
    }
}
