/*
 * Paging helper. Each fetch method sets a static page number and then calls fetchModel, which
 * hands page, a fixed pageSize of 20 and the callback to fetchHandler. The page state is static
 * per Request<T>, so all callers that use the same T share it.
 */
namespace EvvoZa
{
    class Request<T>
    {
        static int page = 1;
        static int pageSize = 20;
        public static void fetchNextPageModel(handler action)
        {
            // page has no upper bound and grows on every call, whatever the previous page
            // returned.
            page += 1;
            fetchModel(action);
        }
        public static void fetchFirstPageModels(handler action)
        {
            page = 1;
            fetchModel(action);
        }
        public static void fetchCurrentPageModels(int current, handler action)
        {
            page = current;
            fetchModel(action);
        }

        private static fetch fetchHandler;
        public static void fetchModel(handler action)
        {
            fetchHandler.Invoke(page, pageSize, action);
        }
        public delegate void handler(T result);
        public delegate void fetch(int page, int pageSize, handler action);
    }
}
