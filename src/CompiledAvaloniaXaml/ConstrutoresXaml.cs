/*
 * Builds the Avalonia style sets for the spraying navigation menu and for the dose and time
 * panels. Each Build method creates an empty Styles and passes it to its Populate method, so
 * callers can either take a fresh Styles or fill one they already hold. Each Populate method adds
 * one Style that matches a control type and sets that control's Template. The deferred resource
 * and template factories receive the provider given at lookup time and fall back to the one
 * captured at populate time when that is null.
 */
using System;
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Styling;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class ConstrutoresXaml
    {
        /// <summary>
        /// Because the icon is registered in this style's own resources, it is scoped to the style,
        /// and repeating this call on one Styles object adds a separate dictionary each time.
        /// </summary>
        public static void PopulateMenuNavegacaoPulverizacao(IServiceProvider prov, Styles rootInstance)
        {
            // With a null previous selector, OfType yields a standalone selector that matches
            // exactly MenuNavegacaoPulverizacao and not subclasses of it. AddDeferred stores only
            // the factory, which runs on the first lookup of "ImportarShpIcon".
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(MenuNavegacaoPulverizacao)) };
            ((ResourceDictionary)estilo.Resources).AddDeferred("ImportarShpIcon", sp => ConstrutorMenuNavegacaoPulverizacao.CriarImportarShpIcon(sp ?? prov));
            estilo.Add(CriarSetterTemplate(sp => ConstrutorMenuNavegacaoPulverizacao.CriarModelo(sp ?? prov)));
            rootInstance.Add(estilo);
        }

        /// <summary>
        /// Each call returns a new Styles, so resources from separate calls never share a
        /// dictionary.
        /// </summary>
        public static Styles BuildMenuNavegacaoPulverizacao(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateMenuNavegacaoPulverizacao(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// "ConvertFloatToColor" goes into the root Styles resources, not the style's, so the
        /// template can find it. The 1P, 2P and 3P panels each add the same key, each from its own
        /// builder. Populating two of them into one Styles object therefore registers the key twice
        /// in a single dictionary.
        /// </summary>
        public static void PopulateInfoDoseLiquido2P(IServiceProvider prov, Styles rootInstance)
        {
            ((ResourceDictionary)rootInstance.Resources).AddDeferred("ConvertFloatToColor", sp => ConstrutorInfoDoseLiquido2P.CriarConvertFloatToColor(sp ?? prov));
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(InfoDoseLiquido2P)) };
            estilo.Add(CriarSetterTemplate(sp => ConstrutorInfoDoseLiquido2P.CriarModelo(sp ?? prov)));
            rootInstance.Add(estilo);
        }

        public static Styles BuildInfoDoseLiquido2P(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateInfoDoseLiquido2P(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// Same layout as the 2P variant, but the converter and template factories come from
        /// ConstrutorInfoDoseLiquido1P.
        /// </summary>
        public static void PopulateInfoDoseLiquido1P(IServiceProvider prov, Styles rootInstance)
        {
            ((ResourceDictionary)rootInstance.Resources).AddDeferred("ConvertFloatToColor", sp => ConstrutorInfoDoseLiquido1P.CriarConvertFloatToColor(sp ?? prov));
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(InfoDoseLiquido1P)) };
            estilo.Add(CriarSetterTemplate(sp => ConstrutorInfoDoseLiquido1P.CriarModelo(sp ?? prov)));
            rootInstance.Add(estilo);
        }

        public static Styles BuildInfoDoseLiquido1P(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateInfoDoseLiquido1P(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// Same layout as the 2P variant, with factories from ConstrutorInfoDoseLiquido3P.
        /// </summary>
        public static void PopulateInfoDoseLiquido3P(IServiceProvider prov, Styles rootInstance)
        {
            ((ResourceDictionary)rootInstance.Resources).AddDeferred("ConvertFloatToColor", sp => ConstrutorInfoDoseLiquido3P.CriarConvertFloatToColor(sp ?? prov));
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(InfoDoseLiquido3P)) };
            estilo.Add(CriarSetterTemplate(sp => ConstrutorInfoDoseLiquido3P.CriarModelo(sp ?? prov)));
            rootInstance.Add(estilo);
        }

        public static Styles BuildInfoDoseLiquido3P(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateInfoDoseLiquido3P(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// Unlike the other panels, this adds no resources and builds no factory. The prov argument
        /// is unused here.
        /// </summary>
        public static void PopulateInfoTempoLiquido(IServiceProvider prov, Styles rootInstance)
        {
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(InfoTempoLiquido)) };
            // The same InfoTempoLiquidoTemplate.Template value is given to this setter on every
            // call.
            estilo.Add(new Setter(TemplatedControl.TemplateProperty, InfoTempoLiquidoTemplate.Template));
            rootInstance.Add(estilo);
        }

        public static Styles BuildInfoTempoLiquido(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateInfoTempoLiquido(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// The conteudo factory is not invoked here. It is passed to ComEscopoDeNomes, and the
        /// result becomes the ControlTemplate content that the setter assigns to
        /// TemplatedControl.TemplateProperty.
        /// </summary>
        private static Setter CriarSetterTemplate(Func<IServiceProvider, object> conteudo)
        {
            return new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate { Content = ComEscopoDeNomes(conteudo) }
            };
        }
    }
}
