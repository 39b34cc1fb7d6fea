/*
 * Builds an optional web proxy from stored settings and attaches it to an HTTP request, a
 * WebClient or the Propisi service client. Each overload asks GetProxy for a new proxy, and leaves
 * the target's own proxy as it is when no address is set.
 */
using System;
using System.Net;
using Belrirex_Propisi.PropisiService;

/// <summary>
/// Applies the proxy set on the settings screen; with none set nothing is changed.
/// </summary>
public class cRequest
{
    public static void SetProxy(HttpWebRequest Request)
    {
        IWebProxy Proxy = GetProxy();
        if (Proxy != null)
            Request.Proxy = Proxy;
    }

    public static void SetProxy(WebClient Client)
    {
        IWebProxy Proxy = GetProxy();
        if (Proxy != null)
            Client.Proxy = Proxy;
    }

    public static void SetProxy(Propisi Service)
    {
        IWebProxy Proxy = GetProxy();
        if (Proxy != null)
            Service.Proxy = Proxy;
    }

    private static IWebProxy GetProxy()
    {
        string Address = cSettings.Get("ProxyAddress");
        if (Address == string.Empty)
            return null;

        string Port = cSettings.Get("ProxyPort");
        // A port that is not empty must parse as Int32 or Convert throws; "8080" gives port 8080.
        WebProxy Proxy = Port == string.Empty ? new WebProxy(Address) : new WebProxy(Address, Convert.ToInt32(Port));

        // Credentials are added only when a proxy user is stored.
        if (cSettings.Get("ProxyUser") != string.Empty)
            Proxy.Credentials = new NetworkCredential(cSettings.Get("ProxyUser"), cSettings.Get("ProxyPassword"));

        return Proxy;
    }
}
