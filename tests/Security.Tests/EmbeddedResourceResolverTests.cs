/*
 * Checks that, once the resolver is registered, this assembly still returns null for an unknown
 * resource name.
 */
using Xunit;

public class EmbeddedResourceResolverTests
{
    [Fact]
    public void ResourceNotInTheTableStaysNull()
    {
        EmbeddedResourceResolver.RegisterResolver();

        Assert.Null(typeof(EmbeddedResourceResolver).Assembly.GetManifestResourceStream("Missing.resources"));
    }
}
