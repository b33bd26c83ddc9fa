namespace DRADANOR.LibDomain.Models
{
    /// <summary>
    /// Base shapes of the request models, nested so callers name them as BaseModel.Filter,
    /// BaseModel.Option and BaseModel.Root.
    /// </summary>
    public class BaseModel
    {
        public class Filter { }

        public class Option { }

        /// <summary>
        /// A list request: the filter that narrows it and the options of the listing.
        /// </summary>
        public class Root<TFilter, TOption>
        {
            public TFilter filter { get; set; }
            public TOption option { get; set; }
        }

        public class Root { }

        public class RootChange { }
    }
}
