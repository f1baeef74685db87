/*
 * Uploads one local file as a multipart POST and returns the Guid that the service sends back as
 * its response body.
 */
using System.Net.Http;
using System.Text;

namespace VelraZo;

public class FileManager
{
    public static Guid UploadFile(long companyId, string filename, string filepath)
    {
        using var httpClient = new HttpClient();
        // The ext query value is the filename's extension without its dot, so "photo.png" gives
        // "png". A non-success status throws from EnsureSuccessStatusCode, and a body that is not
        // a Guid makes Guid.Parse throw.
        using var request = new HttpRequestMessage(HttpMethod.Post,
            $"http://localhost:5028/api/v1/file?companyId={companyId}&ext={Path.GetExtension(filename).TrimStart('.')}");
        request.Headers.Add("Password", "YOUR_PASSWORD");
        using var content = new MultipartFormDataContent();
        content.Add(new StreamContent(File.OpenRead(filepath)), "files", filename);
        request.Content = content;
        using var resp = httpClient.Send(request);
        resp.EnsureSuccessStatusCode();
        using var responseStream = resp.Content.ReadAsStream();
        responseStream.Position = 0;
        var responseString = "";
        using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
        {
            responseString = sr.ReadToEnd();
        }
        
        return Guid.Parse(responseString);
    }
}
