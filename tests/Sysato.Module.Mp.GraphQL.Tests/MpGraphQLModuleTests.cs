/*
 * Runs GraphQL queries on the module's schema over the seeded rows of MpTestDatabase, and checks
 * the compact JSON result, or the error, against exact expectations. The fixture builds the
 * database and provider once for the class. Every test only reads, so results do not depend on
 * test order.
 */
using HotChocolate.Execution;
using Microsoft.Extensions.DependencyInjection;
using Sysato.Module.Mp.GraphQL.DataLoaders;
using Xunit;

namespace Sysato.Module.Mp.GraphQL.Tests;

public class MpGraphQLModuleTests : IClassFixture<MpTestDatabase>
{
    private readonly MpTestDatabase _db;

    public MpGraphQLModuleTests(MpTestDatabase db)
    {
        _db = db;
    }

    // The fields the module serves.

    [Fact]
    public async Task PageGetByUrlAndByType_FindThePageOfThatApp()
    {
        // Pages 1 and 3 are both at /home, so app 2's is row 3; app 1's page of type about is row
        // 2.
        Assert.Equal("""{"data":{"u":{"id":3},"t":{"id":2}}}""", await _db.Query(
            """{ u: mpPageGetByUrl(appId: 2, url: "/home") { id } t: mpPageGetByType(appId: 1, type: "about") { id } }"""));
    }

    [Fact]
    public async Task Fetches_FilterOnAColumnAndCount()
    {
        // Each filter gives a column and a text value. Status 1 keeps only Shop, app 2 owns pages
        // 3 and 4, and page 1 holds widgets 1 and 2. The media catalog keeps Map and also Old,
        // whose status is 2.
        Assert.Equal(
            """{"data":{"a":{"total":1,"items":[{"id":1}]},"p":{"total":2,"items":[{"id":3},{"id":4}]},"t":"""
            + """{"total":1,"items":[{"id":1}]},"w":{"total":2,"items":[{"id":1},{"id":2}]},"wt":{"total":2,"items":[{"id":3},{"id":4}]}}}""",
            await _db.Query("""
                {
                  a: mpAppFetch(input: { filters: [{ name: "status", value: "1" }] }) { total items { id } }
                  p: mpPageFetch(input: { filters: [{ name: "mpAppId", value: "2" }] }) { total items { id } }
                  t: mpPageTemplateWidgetFetch(input: { filters: [{ name: "widgetType", value: "banner" }] }) { total items { id } }
                  w: mpPageWidgetFetch(input: { filters: [{ name: "mpPageId", value: "1" }] }) { total items { id } }
                  wt: mpWidgetTypeFetch(input: { filters: [{ name: "catalog", value: "media" }] }) { total items { id } }
                }
                """));
    }

    [Fact]
    public async Task Gets_ReturnTheEntityOfThatId()
    {
        // The ids point at the second app, the third page, the only template widget, the second
        // page widget and the third widget type.
        Assert.Equal(
            """{"data":{"mpAppGet":{"label":"Blog"},"mpPageGet":{"label":"Blog home"},"mpPageTemplateWidgetGet":{"widgetType":"banner"},"mpPageWidgetGet":"""
            + """{"label":"Intro"},"mpWidgetTypeGet":{"name":"map"}}}""",
            await _db.Query("""
                {
                  mpAppGet(id: 2) { label }
                  mpPageGet(id: 3) { label }
                  mpPageTemplateWidgetGet(id: 1) { widgetType }
                  mpPageWidgetGet(id: 2) { label }
                  mpWidgetTypeGet(id: 3) { name }
                }
                """));
    }

    [Fact]
    public async Task WidgetTypeCatalogFetch_GroupsTheEnabledTypesByCatalog()
    {
        // Old, the media type with status 2, is expected to be left out here, unlike in the
        // catalog filter of the fetch test.
        Assert.Equal(
            """{"data":{"mpWidgetTypeCatalogFetch":[{"name":"basic","widgets":[{"name":"banner"},{"name":"text"}]},"""
            + """{"name":"media","widgets":[{"name":"map"}]}]}}""",
            await _db.Query("{ mpWidgetTypeCatalogFetch { name widgets { name } } }"));
    }

    [Fact]
    public async Task PageMpApp_IsThePagesApp()
    {
        Assert.Equal("""{"data":{"mpPageGet":{"mpApp":{"label":"Blog"}}}}""",
            await _db.Query("{ mpPageGet(id: 3) { mpApp { label } } }"));
    }

    [Fact]
    public async Task PageWidgets_CarryTheirTypesComponents()
    {
        // Page 1's widgets carry the component names of the banner and text types that their type
        // column names.
        Assert.Equal(
            """{"data":{"mpPageGet":{"widgets":[{"id":1,"component":"BannerView","settingComponent":"BannerSetting"},"""
            + """{"id":2,"component":"TextView","settingComponent":"TextSetting"}]}}}""",
            await _db.Query("{ mpPageGet(id: 1) { widgets { id component settingComponent } } }"));
    }

    [Fact]
    public async Task PageWidgetMpPage_IsTheWidgetsPage()
    {
        // Widget 3, Ghost, sits on page 4, which is named broken.
        Assert.Equal("""{"data":{"mpPageWidgetGet":{"mpPage":{"name":"broken"}}}}""",
            await _db.Query("{ mpPageWidgetGet(id: 3) { mpPage { name } } }"));
    }

    [Fact]
    public async Task NullableDataLoader_LoadsById()
    {
        using var scope = _db.Services.CreateScope();
        // The loader is taken from a new scope, as within a request; id 3 is the map widget type.
        var loader = scope.ServiceProvider.GetRequiredService<MpWidgetTypeNullableDataLoader>();

        Assert.Equal("map", (await loader.LoadAsync(3)).Name);
    }

    // Errors, filters and paging.

    [Fact]
    public async Task PageWidgets_OfAMissingTypeFail()
    {
        // Page 4's widget Ghost names type nope, and no widget type row has that name.
        var result = (await _db.Execute("{ mpPageGet(id: 4) { widgets { id } } }")).ExpectOperationResult();

        // The test schema has no error filter, so the error keeps its exception, and the message
        // is read from it.
        Assert.Equal("not found widget type #nope in page#4", Assert.Single(result.Errors).Exception.Message);
    }

    [Fact]
    public async Task Fetch_FilterNamingNoPropertyLeavesAll()
    {
        // No column is named keyword, and the expected total is both apps, so the entry filters
        // nothing.
        Assert.Equal("""{"data":{"mpAppFetch":{"total":2}}}""",
            await _db.Query("""{ mpAppFetch(input: { filters: [{ name: "keyword", value: "Shop" }] }) { total } }"""));
    }

    [Fact]
    public async Task Fetch_PagesFromOneAndCountsBeforePaging()
    {
        // There are four pages and pageSize is 3, so page 2 skips (2 - 1) * 3 = 3 rows and holds
        // only id 4, while total counts all 4.
        Assert.Equal("""{"data":{"mpPageFetch":{"total":4,"page":2,"pageSize":3,"items":[{"id":4}]}}}""",
            await _db.Query("{ mpPageFetch(input: { page: 2, pageSize: 3 }) { total page pageSize items { id } } }"));
    }

    [Fact]
    public async Task MissingIdAndUnknownUrl_GiveNull()
    {
        // No app has id 99, and app 1 has no /nowhere page; both fields give null rather than an
        // error.
        Assert.Equal("""{"data":{"mpAppGet":null,"mpPageGetByUrl":null}}""",
            await _db.Query("""{ mpAppGet(id: 99) { id } mpPageGetByUrl(appId: 1, url: "/nowhere") { id } }"""));
    }
}
