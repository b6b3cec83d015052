using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    internal static class MenuNavegacaoPulverizacaoTemplate
    {
        public static Control Build(INameScope nameScope)
        {
            var painel = new ButtonContentExpander();
            painel.SetValue(ButtonContentExpander.CbBackgroundCheckedProperty, new ImmutableSolidColorBrush(2986344448u), BindingPriority.Template);
            painel.SetValue(ButtonContentExpander.CbBackgroundUncheckedProperty, new ImmutableSolidColorBrush(2986344448u), BindingPriority.Template);
            painel.Bind(ButtonContentExpander.CbCheckedIconProperty, painel.GetResourceObservable("IconOpcoesAberto"), BindingPriority.Template);
            painel.SetValue(ButtonContentExpander.CbCheckedIconForegroundProperty, new ImmutableSolidColorBrush(4288544255u), BindingPriority.Template);
            painel.Bind(ButtonContentExpander.CbUncheckedIconProperty, painel.GetResourceObservable("IconOpcoesFechado"), BindingPriority.Template);
            painel.SetValue(ButtonContentExpander.CbUncheckedIconForegroundProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
            painel.SetValue(ButtonExpanderBase.ExpandDirectionProperty, ButtonExpandDirection.RightToLeft, BindingPriority.Template);
            painel.Bind(ButtonExpanderBase.IsExpandedProperty, new TemplateBinding(MenuNavegacaoPulverizacao.IsExpandedProperty) { Mode = BindingMode.TwoWay });
            painel.SetValue(ButtonExpanderBase.OpenLengthProperty, 970d, BindingPriority.Template);
            painel.Name = "PART_Panel";
            nameScope.Register("PART_Panel", painel);

            var botoes = new StackPanel();
            painel.Items.Add(botoes);
            botoes.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
            botoes.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, BindingPriority.Template);
            botoes.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);

            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoDoseProperty, "IconDose", 50d, 50d, true, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoAlarmeProperty, "IconAlarmes", 50d, 50d, true, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoTanqueProperty, "IconTanque", 50d, 50d, true, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoCalibracaoProperty, "IconCalibrar", 50d, 50d, true, false));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoSimulacaoProperty, "IconSimularVelocidade", 50d, 48d, true, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoImportarShpProperty, "ImportarShpIcon", 56d, 56d, false, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoInformacaoGpsProperty, "IconGps2", 56d, 56d, false, true));
            botoes.Children.Add(CriarBotao(MenuNavegacaoPulverizacao.ComandoVoltarProperty, "Sair", 50d, 50d, true, true));

            return painel;
        }

        private static VButton CriarBotao(AvaloniaProperty comando, string icone, double larguraIcone, double alturaIcone, bool semEspacos, bool alinharVerticalmente)
        {
            var botao = new VButton();
            botao.Bind(Button.CommandProperty, new TemplateBinding(comando));
            botao.SetValue(Layoutable.HeightProperty, 100d, BindingPriority.Template);
            botao.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
            botao.Bind(Visual.IsVisibleProperty, new TemplateBinding(comando) { Converter = ConvertersLiquido.ObjectIsNotNull });
            if (semEspacos)
            {
                botao.SetValue(VButton.VCornerRadiusProperty, new CornerRadius(0, 0, 0, 0), BindingPriority.Template);
                botao.SetValue(VButton.VIconOneMarginProperty, new Thickness(0, 0, 0, 0), BindingPriority.Template);
                botao.SetValue(VButton.VPaddingProperty, new Thickness(0, 0, 0, 0), BindingPriority.Template);
            }
            botao.SetValue(VButton.VIconNormalForegroundProperty, new ImmutableSolidColorBrush(4288544255u), BindingPriority.Template);
            botao.VIconOneHeight = alturaIcone;
            botao.SetValue(VButton.VIconOneHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
            botao.SetValue(VButton.VIconOneVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
            botao.VIconOneWidth = larguraIcone;
            botao.SetValue(VButton.VIconPressedForegroundProperty, new ImmutableSolidColorBrush(4282627803u), BindingPriority.Template);
            botao.SetValue(VButton.VNormalBackgroundProperty, new ImmutableSolidColorBrush(4278190080u), BindingPriority.Template);
            botao.Bind(VButton.VNormalIconOneProperty, botao.GetResourceObservable(icone), BindingPriority.Template);
            botao.SetValue(VButton.VPressedBackgroundProperty, new ImmutableSolidColorBrush(2986344448u), BindingPriority.Template);
            botao.Bind(VButton.VPressedIconOneProperty, botao.GetResourceObservable(icone), BindingPriority.Template);
            if (alinharVerticalmente)
            {
                botao.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.Template);
            }
            botao.SetValue(Layoutable.WidthProperty, 110d, BindingPriority.Template);
            return botao;
        }
    }
}
