using System;
using System.Text;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Video calls; the call screen is absent, so it only makes the channel tokens stored with the calls.
    /// </summary>
    public class AgoraManager : MonoBehaviour
    {
        /// <summary>
        /// The channel and the times it is valid between, issued time plus expireSeconds.
        /// </summary>
        public string GenerateToken(string channelName, DateTime issuedAtUtc, uint expireSeconds)
        {
            long issued = new DateTimeOffset(issuedAtUtc).ToUnixTimeSeconds();
            return Convert.ToBase64String(Encoding.UTF8.GetBytes($"{channelName}:{issued}:{issued + expireSeconds}"));
        }
    }
}
