/*
 * Builds the popup content that confirms values were obtained. A data template creates a fixed
 * 1280 by 800 overlay holding a blurred, translucent backdrop and a centered card. The card stacks
 * a title, a message and a close button. The button's command is bound by element name to the
 * close-dialog command of the element named "PopUpObter", resolved through this control's name
 * scope.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxo
    : UserControl<ModeloApresentacaoConfiguracaoControladorFluxo, IdentidadeTipoControladorPulverizacao, Void>
{

  private IDataTemplate CriarTemplateValoresObtidos()
  {
    // The match predicate accepts every data item, and each use of the template builds a fresh
    // content tree, so no controls are shared between uses.
    return new FuncDataTemplate(_ => true, (_, _) => CriarConteudoValoresObtidos());
  }

  private Control CriarConteudoValoresObtidos()
  {
    // A single fixed 1280 by 800 pixel cell, so the backdrop and the card overlap in the same
    // space.
    var grade = new Grid
    {
      HorizontalAlignment = HorizontalAlignment.Center,
      VerticalAlignment = VerticalAlignment.Center,
      ColumnDefinitions = new ColumnDefinitions { new ColumnDefinition(new GridLength(1280, GridUnitType.Pixel)) },
      RowDefinitions = new RowDefinitions { new RowDefinition(new GridLength(800, GridUnitType.Pixel)) }
    };

    var fundo = new Border
    {
      Width = 1280,
      Height = 800,
      Background = new ImmutableSolidColorBrush(0xFF132E41),
      Effect = new BlurEffect { Radius = 30 },
      Opacity = 0.8
    };
    grade.Children.Add(fundo);

    // ZIndex 4 keeps the card drawn above the backdrop that shares its grid cell.
    var cartao = new Border
    {
      Background = new ImmutableSolidColorBrush(0xFF101010),
      CornerRadius = new CornerRadius(12),
      Height = 293,
      Width = 860,
      ZIndex = 4
    };
    grade.Children.Add(cartao);

    var pilha = new StackPanel();
    cartao.Child = pilha;

    var titulo = new TextBlock
    {
      FontSize = 38,
      FontWeight = FontWeight.SemiBold,
      Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
      HorizontalAlignment = HorizontalAlignment.Center,
      Margin = new Thickness(0, 24, 0, 24),
      Text = StringsLiquido.Atencao
    };
    pilha.Children.Add(titulo);

    var mensagem = new TextBlock
    {
      FontSize = 30,
      FontWeight = FontWeight.Normal,
      Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
      HorizontalAlignment = HorizontalAlignment.Center,
      Text = "Valores obtidos com sucesso!"
    };
    pilha.Children.Add(mensagem);

    var botaoFechar = new VButton
    {
      Width = 350,
      Height = 70,
      FontSize = 32,
      FontWeight = FontWeight.SemiBold,
      VCornerRadius = new CornerRadius(8),
      VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF),
      VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
      VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
      VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
      VText = StringsLiquido.ConfigControlFluxoIncrementalPopupFechar,
      VTextHorizontalAlignment = HorizontalAlignment.Center,
      VTextVerticalAlignment = VerticalAlignment.Center
    };
    pilha.Children.Add(botaoFechar);

    // The scope is read from this control when the content is built, so "PopUpObter" must be
    // registered in it for the binding below to find its source.
    var escopo = NameScope.GetNameScope(this);
    // Binding to DialogHost.CloseDialogCommand lets a button press close the dialog without any
    // click handler in this file.
    botaoFechar.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder()
      .ElementName(escopo!, "PopUpObter")
      .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
      .Build()));

    return grade;
  }
}
