/*
 * Prepares the shared fixture once per test class, before any test runs, and then serves queries
 * through Execute or Query. Both build the request executor from the provider made here, with the
 * same query type and module registration as the host.
 */
using HotChocolate;
using HotChocolate.Execution;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Sysato.GraphQLServer;

namespace Sysato.Module.Mp.GraphQL.Tests;

/// <summary>
/// Lays db/schema.sql afresh in the test database, inserts the tests' rows and builds the schema as the back end does.
/// </summary>
public class MpTestDatabase
{
    /// <summary>
    /// MP_TEST_CONNECTION overrides the local default, both for the seed command and for the
    /// module's contexts.
    /// </summary>
    public static readonly string ConnectionString = Environment.GetEnvironmentVariable("MP_TEST_CONNECTION")
        ?? "Host=localhost;Database=mp_test;Username=mp;Password=mp";

    /// <summary>
    /// Tests read ids as insert order from 1. Old's status 2 and Ghost's type nope back the catalog
    /// and missing-type tests.
    /// </summary>
    private const string Rows = """
        INSERT INTO mp_app (app_id, label, type, status) VALUES ('wx1', 'Shop', 1, 1), ('wx2', 'Blog', 2, 0);
        INSERT INTO mp_page (label, name, type, url, mp_app_id, status) VALUES
            ('Home', 'home', 'index', '/home', 1, 1), ('About', 'about', 'about', '/about', 1, 0),
            ('Blog home', 'home', 'index', '/home', 2, 1), ('Broken', 'broken', 'broken', '/broken', 2, 1);
        INSERT INTO mp_widget_type (label, name, component, setting_component, catalog, status) VALUES
            ('Banner', 'banner', 'BannerView', 'BannerSetting', 'basic', 1), ('Text', 'text', 'TextView', 'TextSetting', 'basic', 1),
            ('Map', 'map', 'MapView', 'MapSetting', 'media', 1), ('Old', 'old', 'OldView', 'OldSetting', 'media', 2);
        INSERT INTO mp_page_widget (label, mp_app_id, mp_page_id, type, status, sort_index) VALUES
            ('Top banner', 1, 1, 'banner', 1, 1), ('Intro', 1, 1, 'text', 1, 2), ('Ghost', 2, 4, 'nope', 1, 1);
        INSERT INTO mp_page_template_widget (widget_type, params, status) VALUES ('banner', '{}', 1);
        """;

    public MpTestDatabase()
    {
        using (var connection = new NpgsqlConnection(ConnectionString))
        {
            connection.Open();
            var schema = File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "schema.sql"));
            // The drop list comes before schema.sql, so every table is created afresh and its ids
            // number anew. Drop, schema and rows all run as one command.
            using var command = new NpgsqlCommand(
                "DROP TABLE IF EXISTS mp_app, mp_page, mp_page_widget, mp_widget_type, mp_page_template_widget;"
                + schema + Rows, connection);
            command.ExecuteNonQuery();
        }

        // AddGraphQL adds no HTTP server and no error filter, so errors keep their exceptions.
        Services = new ServiceCollection()
            .AddGraphQL()
            .AddQueryType<AppQuery>()
            .AddMpGraphQLModule(ConnectionString)
            .Services
            .BuildServiceProvider();
    }

    public IServiceProvider Services { get; }

    public async Task<IExecutionResult> Execute(string query)
    {
        var executor = await Services.GetRequestExecutorAsync();
        return await executor.ExecuteAsync(query);
    }

    public async Task<string> Query(string query)
    {
        // ToJson(false) writes without indentation, the form of the tests' expected strings.
        return (await Execute(query)).ToJson(false);
    }
}
