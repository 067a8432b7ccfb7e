using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// The client's primary handler in the tests: records each request, then lets the platform
    /// stand-in answer it, or answers FailWith when that is set.
    /// </summary>
    public class RecordingHandler : DelegatingHandler
    {
        public List<(string Method, string Path, string Body, string Authorization)> Requests { get; } = new();

        public HttpStatusCode? FailWith { get; set; }

        public RecordingHandler() : base(new SocketsHttpHandler()) { }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            var authorization = request.Headers.TryGetValues("Authorization", out var values) ? string.Join(" | ", values) : null;
            lock (Requests) Requests.Add((request.Method.Method, request.RequestUri.PathAndQuery, body, authorization));
            if (FailWith is { } status) return new HttpResponseMessage(status) { ReasonPhrase = "platform down", RequestMessage = request };
            return await base.SendAsync(request, cancellationToken);
        }
    }
}
