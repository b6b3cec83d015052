using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// What the component builders take from the XAML compiler: their context, the property
    /// helpers of the model paths, the dynamic setters, and the builders that have no file of their own.
    /// </summary>
    public partial class ConstrutoresXaml
    {
        public static void PopulateInfoMetaLiquido3P(IServiceProvider prov, Styles rootInstance)
        {
            ((ResourceDictionary)rootInstance.Resources).AddDeferred("ConvertFloatToColor", sp => ConstrutorInfoMetaLiquido3P.CriarConvertFloatToColor(sp ?? prov));
            var estilo = new Style { Selector = Selectors.OfType(null, typeof(InfoMetaLiquido3P)) };
            estilo.Add(CriarSetterTemplate(sp => ConstrutorInfoMetaLiquido3P.CriarModelo(sp ?? prov)));
            rootInstance.Add(estilo);
        }

        public static Styles BuildInfoMetaLiquido3P(IServiceProvider prov)
        {
            var rootInstance = new Styles();
            PopulateInfoMetaLiquido3P(prov, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// A control template's content is called without a provider and must give a
        /// TemplateResult: each build gets a fresh name scope, which the builder registers its
        /// PART_ names in and the templated control then searches.
        /// </summary>
        private static Func<IServiceProvider?, object?> ComEscopoDeNomes(Func<IServiceProvider, object> conteudo) => sp =>
        {
            var escopo = new NameScope();
            var resultado = conteudo(new ProvedorComEscopo(sp, escopo));
            return resultado as TemplateResult<Control> ?? new TemplateResult<Control>((Control)resultado, escopo);
        };

        private sealed class ProvedorComEscopo(IServiceProvider? anterior, INameScope escopo) : IServiceProvider
        {
            public object? GetService(Type tipo) => tipo == typeof(INameScope) ? escopo : anterior?.GetService(tipo);
        }

        private static class XamlIlContext
        {
            public sealed class Context<T>(IServiceProvider? anterior) : ContextoXamlIl<T>(anterior);
        }

        private static XamlIlContext.Context<Styles> CriarContexto(IServiceProvider servicos) => new(servicos);

        private partial class ConstrutorInfoDoseLiquido1P
        {
            public static object CriarConvertFloatToColor(IServiceProvider servicos) => new ConvertFloatToColor();

            private static XamlIlContext.Context<Styles> CreateContext(IServiceProvider servicos) => CriarContexto(servicos);
        }

        private partial class ConstrutorInfoDoseLiquido2P
        {
            public static object CriarConvertFloatToColor(IServiceProvider servicos) => new ConvertFloatToColor();

            public static object CriarModelo(IServiceProvider servicos) => CriarPainel(servicos);

            private static XamlIlContext.Context<Styles> CreateContext(IServiceProvider servicos) => CriarContexto(servicos);
        }

        /// <summary>The three-product panel's template is the compiled Componentes/InfoDoseLiquido3P.axaml.</summary>
        private static class ConstrutorInfoDoseLiquido3P
        {
            private static ControlTemplate? modelo;

            public static object CriarConvertFloatToColor(IServiceProvider servicos) => new ConvertFloatToColor();

            public static object CriarModelo(IServiceProvider servicos)
            {
                modelo ??= (ControlTemplate)((Setter)((Style)((Styles)AvaloniaXamlLoader.Load(new Uri(
                    "avares://Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao/Componentes/InfoDoseLiquido3P.axaml")))[0]).Setters[0]).Value!;
                return TemplateContent.Load(modelo.Content)!;
            }
        }

        private partial class ConstrutorInfoMetaLiquido3P
        {
            public static object CriarConvertFloatToColor(IServiceProvider servicos) => new ConvertFloatToColor();

            private static XamlIlContext.Context<Styles> CreateContext(IServiceProvider servicos) => CriarContexto(servicos);
        }

        private static class ConstrutorMenuNavegacaoPulverizacao
        {
            /// <summary>No drawing of this icon exists: a blank geometry stands in for it.</summary>
            public static object CriarImportarShpIcon(IServiceProvider servicos) => new PathGeometry();

            public static object CriarModelo(IServiceProvider servicos) =>
                MenuNavegacaoPulverizacaoTemplate.Build((INameScope)servicos.GetService(typeof(INameScope))!);
        }

        /// <summary>
        /// The model properties the dose panels bind, each helper named after the property it returns.
        /// The value types of DoseLiquido's groups are read from DoseLiquido itself.
        /// </summary>
        private static class XamlIlHelpers
        {
            public static IPropertyInfo Produtos() => Propriedade(typeof(DoseLiquido), "Produtos");
            public static IPropertyInfo NomeProduto1() => Propriedade(Grupo("Produtos"), "NomeProduto1");
            public static IPropertyInfo NomeProduto2() => Propriedade(Grupo("Produtos"), "NomeProduto2");
            public static IPropertyInfo Doses() => Propriedade(typeof(DoseLiquido), "Doses");
            public static IPropertyInfo CorProduto1() => Propriedade(Grupo("Doses"), "CorProduto1");
            public static IPropertyInfo CorProduto2() => Propriedade(Grupo("Doses"), "CorProduto2");
            public static IPropertyInfo CorProduto3() => Propriedade(Grupo("Doses"), "CorProduto3");
            public static IPropertyInfo DoseAtualProduto1() => Propriedade(Grupo("Doses"), "DoseAtualProduto1");
            public static IPropertyInfo DoseAtualProduto2() => Propriedade(Grupo("Doses"), "DoseAtualProduto2");
            public static IPropertyInfo DoseAtualProduto3() => Propriedade(Grupo("Doses"), "DoseAtualProduto3");
            public static IPropertyInfo DoseAlvoProduto1() => Propriedade(Grupo("Doses"), "DoseAlvoProduto1");
            public static IPropertyInfo DoseAlvoProduto2() => Propriedade(Grupo("Doses"), "DoseAlvoProduto2");
            public static IPropertyInfo DoseAlvoProduto3() => Propriedade(Grupo("Doses"), "DoseAlvoProduto3");
            public static IPropertyInfo Volumes() => Propriedade(typeof(DoseLiquido), "Volumes");
            public static IPropertyInfo VolumeProduto1() => Propriedade(Grupo("Volumes"), "VolumeProduto1");
            public static IPropertyInfo VolumeProduto2() => Propriedade(Grupo("Volumes"), "VolumeProduto2");
            public static IPropertyInfo VolumeProduto3() => Propriedade(Grupo("Volumes"), "VolumeProduto3");
            public static IPropertyInfo Vazoes() => Propriedade(typeof(DoseLiquido), "Vazoes");
            public static IPropertyInfo VazaoProduto1() => Propriedade(Grupo("Vazoes"), "VazaoProduto1");
            public static IPropertyInfo VazaoProduto2() => Propriedade(Grupo("Vazoes"), "VazaoProduto2");

            /// <summary>The target of a converter looked up for a binding: the binding's Converter.</summary>
            public static IPropertyInfo Converter() => new ClrPropertyInfo(nameof(CompiledBindingExtension.Converter),
                o => ((CompiledBindingExtension)o).Converter,
                (o, v) => ((CompiledBindingExtension)o).Converter = (Avalonia.Data.Converters.IValueConverter?)v,
                typeof(Avalonia.Data.Converters.IValueConverter));

            private static Type Grupo(string nome) => typeof(DoseLiquido).GetProperty(nome)!.PropertyType;

            private static IPropertyInfo Propriedade(Type dono, string nome)
            {
                var propriedade = dono.GetProperty(nome)!;
                return new ClrPropertyInfo(nome, propriedade.GetValue,
                    propriedade.CanWrite ? propriedade.SetValue : null, propriedade.PropertyType);
            }
        }

        /// <summary>Icon setters of InfoStatusPanel: a resource that is a binding is bound, any other value set.</summary>
        private static class XamlDynamicSetters
        {
            public static void DefinirVExpandedIcon(InfoStatusPanel alvo, BindingPriority prioridade, object? valor) =>
                Definir(alvo, InfoStatusPanel.VExpandedIconProperty, prioridade, valor);

            public static void DefinirVIcon(InfoStatusPanel alvo, BindingPriority prioridade, object? valor) =>
                Definir(alvo, InfoStatusPanel.VIconProperty, prioridade, valor);

            private static void Definir(AvaloniaObject alvo, AvaloniaProperty propriedade, BindingPriority prioridade, object? valor)
            {
                if (valor is BindingBase vinculo)
                    alvo.Bind(propriedade, vinculo);
                else
                    alvo.SetValue(propriedade, valor, prioridade);
            }
        }
    }
}
