// Stand-in for the Galralin framework, written for this module: only the members the module and its host call.
using System.Reflection;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Primitives;
using Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers;

namespace Ixtetor.Galralin.Modularity
{
    public class DependsOnAttribute(params Type[] types) : Attribute
    {
        public Type[] Types { get; } = types;
    }

    public class ServiceConfigurationContext { }

    public abstract class GalralinModule
    {
        internal IServiceCollection Services;

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void Configure<TOptions>(Action<TOptions> configure) where TOptions : class => Services.Configure(configure);
    }

    public static class GalralinModuleLoader
    {
        // Configures the modules named by DependsOn first, each once, then the module and its tag helper services.
        public static void AddGalralinModule<TModule>(this IServiceCollection services) where TModule : GalralinModule => AddModule(typeof(TModule), services, []);

        private static void AddModule(Type moduleType, IServiceCollection services, HashSet<Type> added)
        {
            if (!added.Add(moduleType))
            {
                return;
            }

            foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.Types))
            {
                AddModule(dependency, services, added);
            }

            var module = (GalralinModule)Activator.CreateInstance(moduleType)!;
            module.Services = services;
            module.ConfigureServices(new ServiceConfigurationContext());
            foreach (var type in moduleType.Assembly.GetTypes().Where(t => t.BaseType?.IsGenericType == true && t.BaseType.GetGenericTypeDefinition() == typeof(GalralinTagHelperService<>)))
            {
                services.TryAddTransient(type);
            }
        }
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI
{
    public class GalralinAspNetCoreMvcUiModule : Modularity.GalralinModule { }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap
{
    public class GalralinAspNetCoreMvcUiBootstrapModule : Modularity.GalralinModule { }
}

namespace Ixtetor.Galralin.VirtualFileSystem
{
    public class GalralinVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>(string baseNamespace) => Add(new EmbeddedFileSet(new EmbeddedFileProvider(typeof(T).Assembly, baseNamespace)));
    }

    // EmbeddedFileProvider finds no path with a '/' past the leading one.
    internal class EmbeddedFileSet(EmbeddedFileProvider provider) : IFileProvider
    {
        public IFileInfo GetFileInfo(string subpath) => provider.GetFileInfo("/" + subpath.TrimStart('/').Replace('/', '.'));

        public IDirectoryContents GetDirectoryContents(string subpath) => NotFoundDirectoryContents.Singleton;

        public IChangeToken Watch(string filter) => NullChangeToken.Singleton;
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bundling
{
    public class GalralinBundlingOptions
    {
        public BundleConfigurationCollection StyleBundles { get; } = new();

        public BundleConfigurationCollection ScriptBundles { get; } = new();
    }

    public class BundleConfigurationCollection : Dictionary<string, BundleConfiguration>
    {
        public void Add(string bundleName, Action<BundleConfiguration> configure)
        {
            Add(bundleName, new BundleConfiguration());
            configure(this[bundleName]);
        }

        public List<string> GetFiles(string bundleName)
        {
            var context = new BundleConfigurationContext();
            this[bundleName].ForEach(type => ((BundleContributor)Activator.CreateInstance(type)!).ConfigureBundle(context));
            return context.Files;
        }
    }

    public class BundleConfiguration : List<Type>
    {
        public void AddContributors(params Type[] contributorTypes) => AddRange(contributorTypes);
    }

    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }

    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.TagHelpers
{
    public abstract class GalralinTagHelper<TTagHelper, TService>(TService service) : TagHelper
        where TTagHelper : GalralinTagHelper<TTagHelper, TService>
        where TService : GalralinTagHelperService<TTagHelper>
    {
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            service.TagHelper = (TTagHelper)this;
            service.Process(context, output);
        }
    }

    public abstract class GalralinTagHelperService<TTagHelper>
    {
        public TTagHelper TagHelper { get; internal set; }

        public abstract void Process(TagHelperContext context, TagHelperOutput output);
    }
}

namespace Ixtetor.Galralin.AspNetCore.Mvc.UI.Bootstrap.Microsoft.AspNetCore.Razor.TagHelpers
{
    public static class TagHelperAttributeListExtensions
    {
        public static void AddClass(this TagHelperAttributeList attributes, string className)
        {
            var classes = attributes["class"]?.Value?.ToString();
            attributes.SetAttribute("class", string.IsNullOrWhiteSpace(classes) ? className : classes + " " + className);
        }
    }
}
