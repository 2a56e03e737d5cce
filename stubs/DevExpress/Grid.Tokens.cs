// Stand-in for DevExpress: the token edit's tokens that the general page fills.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors
{
    public partial class TokenEditToken
    {
        public TokenEditToken(string description, object value) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public partial class TokenEditTokenCollection : Collection<TokenEditToken> { }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTokenEdit
    {
        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();
    }
}
