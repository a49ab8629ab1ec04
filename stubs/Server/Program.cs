// Stand-in for the app's back end (the REST services the *Client classes of 006 call): see README.
using Microsoft.AspNetCore.Builder;
var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
app.Run();
