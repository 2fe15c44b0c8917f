/*
 * Loads the text editor plug-in into the global service locator's container with a fresh document
 * type registry. It then checks that the plug-in registers one provider that claims .txt files and
 * opens them in the text document view, while a .dxf file gets none.
 */
using System;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.TextEditor;
using Xunit;

namespace StudioPlugins.Tests
{
    public class TextEditorPluginTests
    {
        [Fact]
        public void Texteditor_Plugin_wird_vom_Plugin_Lader_gefunden_und_registriert_den_Textdokumenttyp()
        {
            // The text editor's plug-in class is internal; the engine's loader must find it all the same.
            var registry = new DocumentTypeProviderRegistry();
            // Registered in the global container because the plug-in service below is built on
            // that container.
            ServiceLocator.UnityContainer.RegisterInstance(registry);
            var pluginService = new PluginService(ServiceLocator.UnityContainer);

            var plugin = Assert.Single(pluginService.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.TextEditor.plugin.dll"));

            Assert.Equal("Text Editor Plugin", plugin.Name);
            // No file exists at this path; the registry answers from the file name alone.
            var provider = Assert.IsType<TextDocumentProvider>(Assert.Single(registry.GetDocumentTypeProvidersForFile(@"C:\Projekt\Notiz.txt")));
            Assert.Equal(typeof(TextDocumentView), provider.DocumentEditorType);
            Assert.Empty(registry.GetDocumentTypeProvidersForFile(@"C:\Projekt\Plan.dxf"));
        }
    }
}
