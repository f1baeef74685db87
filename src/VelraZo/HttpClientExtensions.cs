namespace VelraZo;

/// <summary>
/// The synchronous HttpClient.Send and HttpContent.ReadAsStream that net48 lacks, blocking on
/// their async forms.
/// </summary>
internal static class HttpClientExtensions
{
    public static HttpResponseMessage Send(this HttpClient client, HttpRequestMessage request)
    {
        return client.SendAsync(request).GetAwaiter().GetResult();
    }

    public static Stream ReadAsStream(this HttpContent content)
    {
        return content.ReadAsStreamAsync().GetAwaiter().GetResult();
    }
}
