// Stand-in for EmbedIO's ActionModule: runs a handler for the requests under its base route.
using System.Threading.Tasks;

namespace EmbedIO.Actions
{
    public class ActionModule : IWebModule
    {
        private readonly HttpVerbs verb;
        private readonly RequestHandlerCallback handler;

        public ActionModule(RequestHandlerCallback handler)
            : this("/", HttpVerbs.Any, handler)
        {
        }

        public ActionModule(string baseRoute, HttpVerbs verb, RequestHandlerCallback handler)
        {
            BaseRoute = baseRoute;
            this.verb = verb;
            this.handler = handler;
        }

        public string BaseRoute { get; }

        public virtual bool IsFinalHandler => false;

        public async Task HandleRequestAsync(IHttpContext context)
        {
            if (verb != HttpVerbs.Any && !string.Equals(verb.ToString(), context.Request.HttpMethod, System.StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            await handler(context).ConfigureAwait(false);
            context.SetHandled();
        }
    }
}
