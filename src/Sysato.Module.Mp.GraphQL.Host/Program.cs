/*
 * Hosts the Mp module's GraphQL schema over HTTP, on the database named by the Mp connection
 * string.
 */
using Moonlit;
using Sysato.GraphQLServer;
using Sysato.Module.Mp.GraphQL;

var builder = WebApplication.CreateBuilder(args);

// A MoonlitFaultException's message replaces the error's message; other errors pass unchanged.
builder.Services
    .AddGraphQLServer()
    .AddQueryType<AppQuery>()
    .AddMpGraphQLModule(builder.Configuration.GetConnectionString("Mp"))
    .AddErrorFilter(error => error.Exception is MoonlitFaultException e ? error.WithMessage(e.Message) : error);

var app = builder.Build();
app.MapGraphQL();
app.Run();
