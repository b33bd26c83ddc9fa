/*
 * Wires the three JSON file stores and the library's services into a container, seeds an environ,
 * a tenant and a user, then asks for a password-grant token and lists the users. The token service
 * gets its lookups as delegates, so the seeding has to run before Genere reads the store. When the
 * token is refused, a DomainException is reported and the user listing still runs.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibManager;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using Microsoft.Extensions.DependencyInjection;
using System;

// The host's part: the file-store contexts (folder from "store:path"), the notifications class
// and the library's registrations.
var services = new ServiceCollection();
// The contexts are singletons, so each store folder is resolved once, in the DbContextJson
// constructor. Writes from all of them share one static lock.
services.AddSingleton<IDbContextLogin, DbContextLogin>();
services.AddSingleton<IDbContextData, DbContextData>();
services.AddSingleton<IDbContextGlobal, DbContextGlobal>();
services.AddSingleton<IDomainNotifications, DomainNotifications>();
services.AddLibManager();
var provider = services.BuildServiceProvider();

var environs = provider.GetRequiredService<IEnvironDomainService>();
var tenants = provider.GetRequiredService<ITenantDomainService>();
var users = provider.GetRequiredService<IUserDomainService>();
var data = provider.GetRequiredService<IUnitOfWorkData>();

// Seeds the default environ, its tenant and the default user from appsettings.json.
var environ = new EnvironModel.Root().SetDefault();
environs.UpSert(environ);
tenants.UpSert(new TenantModel.Root().SetDefault());
var user = new UserModel.Root().SetDefault();
users.UpSert(user);
// Reads the environ back by ClientId, so the line below shows the stored record rather than the
// in-memory model.
var stored = environs.Search(new EnvironModel.RootSearch { ClientId = environ.ClientId });
Console.WriteLine($"Environ: {stored.ClientId} ({stored.Environment}) {stored.Description}, secret stored ciphered: {stored.ClientSecret}");

// A password-grant token; the user lookup reads the store, since the user service clears
// passwords.
try
{
    // The delegates map a client id to its environ, an environment to its tenant, and the user
    // fields to a stored user.
    var access = provider.GetRequiredService<ITokenDomainService>()
        .WithEnvironData(clientId => environs.Search(new EnvironModel.RootSearch { ClientId = clientId }))
        .WithTenantData(environment => tenants.Search(new TenantModel.RootSearch { Environment = environment }))
        .WithUserData((code, email, group, special) => data.User.SearchAny(SearchUserModel.Root.New().WithCode(code).WithEmail(email).WithGroup(group)))
        .Genere(new TokenModel.Genere
        {
            GrantType = "password",
            ClientId = environ.ClientId,
            ClientSecret = environ.ClientSecret,
            UserName = user.Code,
            PassWord = user.Pass,
        });
    Console.WriteLine($"Token: {access.TokenType} {access.AccessToken}, refresh {access.RefreshToken}, expires in {access.ExpiresIn}s");
}
catch (DomainException ex)
{
    Console.WriteLine($"Token refused: {ex.Name}: {ex.Message}");
}

Console.WriteLine("Users:");
foreach (var item in users.Listen(new UserModel.Filter()))
    Console.WriteLine($"  {item.Code} {item.Name} <{item.Email}> {item.Priv}");
