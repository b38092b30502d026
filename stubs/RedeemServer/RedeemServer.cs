// Stand-in for the invitation redeem endpoint (a server function on the Firebase project): an HttpListener on
// 127.0.0.1 that takes a POST of {"token": invite token}, finds the Invitation document whose Token it is, makes a
// helper account with a custom token (the Auth stand-in's CreateCustomToken), stores that token as the
// Invitation's Token with LastRedeemedAt, and answers {"customToken": ...}; a token of no invitation gets 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Firebase.Auth;
using Firebase.Firestore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

public static class RedeemServer
{
    private static string _url;

    /// <summary>Starts the server once, on a free port; gives its address.</summary>
    public static string Start()
    {
        if (_url != null) return _url;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                try { Answer(context); }
                catch (Exception) { context.Response.StatusCode = 400; context.Response.Close(); }
            }
        }) { IsBackground = true }.Start();
        return _url = $"http://127.0.0.1:{port}/";
    }

    /// <summary>The work is done on the main thread, where the app reaches the same data.</summary>
    private static void Answer(HttpListenerContext context)
    {
        string token = (string)JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd())["token"];
        var redeemed = new TaskCompletionSource<string>();
        Engine.Post(() => redeemed.SetResult(Redeem(token)));
        string customToken = redeemed.Task.Result;
        context.Response.StatusCode = customToken == null ? 404 : 200;
        context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(customToken == null ? "{\"error\":\"No invitation has this token\"}" : JsonConvert.SerializeObject(new { customToken })));
        context.Response.Close();
    }

    private static string Redeem(string token)
    {
        var invitations = FirebaseFirestore.DefaultInstance.Collection("Invitation");
        var invitation = invitations.WhereEqualTo("Token", token).GetSnapshotAsync().Result.Documents.FirstOrDefault();
        if (invitation == null) return null;
        string customToken = FirebaseAuth.CreateCustomToken(Guid.NewGuid().ToString("N").Substring(0, 28));
        invitations.Document(invitation.Id).UpdateAsync(new Dictionary<string, object> { ["Token"] = customToken, ["LastRedeemedAt"] = DateTime.UtcNow });
        return customToken;
    }
}
