#pragma warning disable 414, 219, 169
using CompiledAvaloniaXaml;
using System;
using Avalonia.Styling;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoControladorFluxo : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.ModeloApresentacaoConfiguracaoControladorFluxo, global::Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador.IdentidadeTipoControladorPulverizacao, global::Solribex.Void>
    {
        partial class ConstrutoresPopup
        {
            /// <summary>
            /// Builds the unsaved-changes confirmation tree: a centred Grid holding a dimmed
            /// full-screen backdrop and a dialog card with a title, a message and two buttons.
            /// Returns the Grid after every node has been pushed, filled and popped.
            /// </summary>
            public static object CriarConteudoPopupPerguntarSeVoltarSemSalvar(IServiceProvider P_0)
            {
                var P_1 = CreateContext(P_0);
                var node = P_1;
                node.IntermediateRoot = new global::Avalonia.Controls.Grid();
                var XamlIlVar_NodeParent_0 = node.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)XamlIlVar_NodeParent_0).BeginInit();
                var XamlIlVar_NodeParent_1 = (global::Avalonia.Controls.Grid)XamlIlVar_NodeParent_0;
                // Each PushParent here is matched by a PopParent in reverse order at the end.
                // Binding and ElementName lookups read the parent stack, so an unmatched push or
                // pop would bind the wrong node.
                P_1.PushParent(XamlIlVar_NodeParent_1);
                XamlIlVar_NodeParent_1.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                XamlIlVar_NodeParent_1.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                var P_2 = XamlIlVar_NodeParent_0;
                var XamlIlVar_NodeParent_2 = (global::Avalonia.Controls.Grid)XamlIlVar_NodeParent_0;
                var XamlIlVar_NodeParent_3 = (global::Avalonia.Controls.Grid)XamlIlVar_NodeParent_0;
                var XamlIlVar_NodeParent_4 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_3.Children;
                var P_3 = new global::Avalonia.Controls.Border();
                P_3.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_4).Add((global::Avalonia.Controls.Control)P_3);
                var P_4 = P_3;
                var XamlIlVar_NodeParent_5 = (global::Avalonia.Controls.Border)P_3;
                P_1.PushParent(XamlIlVar_NodeParent_5);
                var P_5 = XamlIlVar_NodeParent_5;
                var P_6 = XamlIlVar_NodeParent_5;
                var P_7 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279447105U);
                P_6.Background = (global::Avalonia.Media.IBrush)P_7;
                var P_8 = XamlIlVar_NodeParent_5;
                var P_9 = new global::Avalonia.Media.EffectConverter();
                // The effect is parsed from text through EffectConverter with the invariant
                // culture, so the blur radius is not read differently on machines set to other
                // locales.
                P_8.Effect = (global::Avalonia.Media.IEffect)P_9.ConvertFrom(P_1, global::System.Globalization.CultureInfo.InvariantCulture, @"blur(30)");
                // 1280 by 800 fixes the backdrop size instead of stretching it to the window. A
                // different screen size needs these two values changed.
                XamlIlVar_NodeParent_5.Height = 800;
                // Opacity runs from 0 to 1: 0.8 dims the screen behind the pop-up without hiding it.
                XamlIlVar_NodeParent_5.Opacity = 0.8;
                XamlIlVar_NodeParent_5.Width = 1280;
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_4).EndInit();
                var XamlIlVar_NodeParent_8 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_3.Children;
                var P_10 = new global::Avalonia.Controls.Border();
                P_10.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_8).Add((global::Avalonia.Controls.Control)P_10);
                var P_11 = P_10;
                var XamlIlVar_NodeParent_9 = (global::Avalonia.Controls.Border)P_10;
                P_1.PushParent(XamlIlVar_NodeParent_9);
                var P_12 = XamlIlVar_NodeParent_9;
                var P_13 = XamlIlVar_NodeParent_9;
                // The card is 860 by 293 with 12 pixel corners. Its height has to hold the 38 pt
                // title with 24 pixel margins above and below, the 30 pt message, and the 70 pixel
                // button row with 32 pixel margins.
                var P_14 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768U);
                P_13.Background = (global::Avalonia.Media.IBrush)P_14;
                XamlIlVar_NodeParent_9.CornerRadius = new global::Avalonia.CornerRadius(12, 12, 12, 12);
                XamlIlVar_NodeParent_9.Height = 293;
                XamlIlVar_NodeParent_9.Width = 860;
                // ZIndex 4 keeps the card above the backdrop, which sits at the default ZIndex of
                // 0 in the same Grid.
                XamlIlVar_NodeParent_9.ZIndex = 4;
                var P_15 = new global::Avalonia.Controls.StackPanel();
                P_15.BeginInit();
                ((global::Avalonia.Controls.Decorator)P_11).Child = (global::Avalonia.Controls.Control)P_15;
                var P_16 = P_15;
                var XamlIlVar_NodeParent_10 = (global::Avalonia.Controls.StackPanel)P_15;
                P_1.PushParent(XamlIlVar_NodeParent_10);
                var P_17 = XamlIlVar_NodeParent_10;
                var P_18 = XamlIlVar_NodeParent_10;
                var XamlIlVar_NodeParent_12 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_10.Children;
                var P_19 = new global::Avalonia.Controls.TextBlock();
                P_19.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_12).Add((global::Avalonia.Controls.Control)P_19);
                var P_20 = P_19;
                P_19.FontSize = 38;
                P_19.FontWeight = global::Avalonia.Media.FontWeight.SemiBold;
                var P_21 = P_19;
                var P_22 = P_19;
                var P_23 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295U);
                P_22.Foreground = (global::Avalonia.Media.IBrush)P_23;
                P_21.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                P_21.Margin = new global::Avalonia.Thickness(0, 24, 0, 24);
                // Both texts come from the StringsLiquido resource, so changing the wording does
                // not touch this layout.
                P_21.Text = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Atencao;
                ((global::System.ComponentModel.ISupportInitialize)P_20).EndInit();
                var XamlIlVar_NodeParent_13 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_10.Children;
                var P_24 = new global::Avalonia.Controls.TextBlock();
                P_24.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_13).Add((global::Avalonia.Controls.Control)P_24);
                var P_25 = P_24;
                P_24.FontSize = 30;
                P_24.FontWeight = global::Avalonia.Media.FontWeight.Normal;
                var P_26 = P_24;
                var P_27 = P_24;
                var P_28 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295U);
                P_27.Foreground = (global::Avalonia.Media.IBrush)P_28;
                P_26.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                P_26.Text = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.ConfiguracaoOperacaoPopUpNaoSalvar;
                ((global::System.ComponentModel.ISupportInitialize)P_25).EndInit();
                var XamlIlVar_NodeParent_14 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_10.Children;
                var P_29 = new global::Avalonia.Controls.StackPanel();
                P_29.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_14).Add((global::Avalonia.Controls.Control)P_29);
                var P_30 = P_29;
                var XamlIlVar_NodeParent_15 = (global::Avalonia.Controls.StackPanel)P_29;
                P_1.PushParent(XamlIlVar_NodeParent_15);
                XamlIlVar_NodeParent_15.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                // Each button is 350 pixels wide, with 32 pixels between them and 32 pixels of
                // margin on each side. That comes to 32 + 350 + 32 + 350 + 32 = 796 pixels, which
                // fits inside the 860 pixel card. Widening the buttons past about 382 pixels each
                // would overflow it.
                XamlIlVar_NodeParent_15.Margin = new global::Avalonia.Thickness(32, 32, 32, 32);
                XamlIlVar_NodeParent_15.Orientation = global::Avalonia.Layout.Orientation.Horizontal;
                var P_31 = XamlIlVar_NodeParent_15;
                var P_32 = XamlIlVar_NodeParent_15;
                var XamlIlVar_NodeParent_16 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_15.Children;
                var P_33 = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton();
                P_33.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_16).Add((global::Avalonia.Controls.Control)P_33);
                var P_34 = P_33;
                var XamlIlVar_NodeParent_17 = (global::Solribex.Apresentacao.Avalonia.Buttons.VButton)P_33;
                P_1.PushParent(XamlIlVar_NodeParent_17);
                var P_35 = XamlIlVar_NodeParent_17;
                var P_36 = XamlIlVar_NodeParent_17;
                var P_37 = global::Avalonia.Controls.Button.CommandProperty;
                // Command is bound by element name to the CloseDialogCommand of the dialog host
                // named PopupPerguntarSeVoltarSemSalvar. That host must be in the same name scope
                // or the button will not close the dialog. If the host is renamed, this string
                // must change with it.
                var P_38 = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Data.CompiledBindingPathBuilder().ElementName(P_1.AvaloniaNameScope, @"PopupPerguntarSeVoltarSemSalvar")
                            .Property(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                            .Build());
                // ProvideTargetProperty is set only while ProvideValue runs and is cleared right
                // after, so it does not carry over to the next binding.
                P_1.ProvideTargetProperty = global::Avalonia.Controls.Button.CommandProperty;
                var P_39 = P_38.ProvideValue(P_1);
                P_1.ProvideTargetProperty = null;
                ((global::Avalonia.AvaloniaObject)P_36).Bind((global::Avalonia.AvaloniaProperty)P_37, P_39);
                P_35.FontSize = 36;
                P_35.FontWeight = global::Avalonia.Media.FontWeight.SemiBold;
                P_35.Height = 70;
                P_35.Margin = new global::Avalonia.Thickness(0, 0, 32, 0);
                ((global::Avalonia.Interactivity.Interactive)P_35).AddHandler(global::Avalonia.Input.InputElement.TappedEvent, new EventHandler<global::Avalonia.Input.TappedEventArgs>(P_1.RootObject.PopUpSairSemSalvar), global::Avalonia.Interactivity.RoutingStrategies.Direct|global::Avalonia.Interactivity.RoutingStrategies.Bubble, false);
                P_35.VCornerRadius = new global::Avalonia.CornerRadius(8, 8, 8, 8);
                var P_40 = P_35;
                // The leave button has its own normal background so it looks different from the
                // save button. The two share the same pressed colours and the same black
                // foreground.
                var P_41 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4293914607U);
                P_40.VNormalBackground = (global::Avalonia.Media.IBrush)P_41;
                var P_42 = P_35;
                var P_43 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080U);
                P_42.VNormalForeground = (global::Avalonia.Media.IBrush)P_43;
                var P_44 = P_35;
                var P_45 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803U);
                P_44.VPressedBackground = (global::Avalonia.Media.IBrush)P_45;
                var P_46 = P_35;
                var P_47 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080U);
                P_46.VPressedForeground = (global::Avalonia.Media.IBrush)P_47;
                P_35.VText = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.ConfigControlFluxoIncrementalPopupNao;
                P_35.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                P_35.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                P_35.Width = 350;
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_34).EndInit();
                var XamlIlVar_NodeParent_18 = (global::Avalonia.Controls.Controls)XamlIlVar_NodeParent_15.Children;
                var P_48 = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton();
                P_48.BeginInit();
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)XamlIlVar_NodeParent_18).Add((global::Avalonia.Controls.Control)P_48);
                var P_49 = P_48;
                var XamlIlVar_NodeParent_19 = (global::Solribex.Apresentacao.Avalonia.Buttons.VButton)P_48;
                P_1.PushParent(XamlIlVar_NodeParent_19);
                var P_50 = XamlIlVar_NodeParent_19;
                var P_51 = XamlIlVar_NodeParent_19;
                var P_52 = global::Avalonia.Controls.Button.CommandProperty;
                // The save button closes the same dialog host as the leave button, through the
                // same element-name binding.
                var P_53 = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Data.CompiledBindingPathBuilder().ElementName(P_1.AvaloniaNameScope, @"PopupPerguntarSeVoltarSemSalvar")
                            .Property(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                            .Build());
                P_1.ProvideTargetProperty = global::Avalonia.Controls.Button.CommandProperty;
                var P_54 = P_53.ProvideValue(P_1);
                P_1.ProvideTargetProperty = null;
                ((global::Avalonia.AvaloniaObject)P_51).Bind((global::Avalonia.AvaloniaProperty)P_52, P_54);
                P_50.FontSize = 36;
                P_50.FontWeight = global::Avalonia.Media.FontWeight.SemiBold;
                P_50.Height = 70;
                ((global::Avalonia.Interactivity.Interactive)P_50).AddHandler(global::Avalonia.Input.InputElement.TappedEvent, new EventHandler<global::Avalonia.Input.TappedEventArgs>(P_1.RootObject.PopUpSalvarAntesDeVoltar), global::Avalonia.Interactivity.RoutingStrategies.Direct|global::Avalonia.Interactivity.RoutingStrategies.Bubble, false);
                P_50.VCornerRadius = new global::Avalonia.CornerRadius(8, 8, 8, 8);
                var P_55 = P_50;
                var P_56 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551U);
                P_55.VNormalBackground = (global::Avalonia.Media.IBrush)P_56;
                var P_57 = P_50;
                var P_58 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080U);
                P_57.VNormalForeground = (global::Avalonia.Media.IBrush)P_58;
                var P_59 = P_50;
                var P_60 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803U);
                P_59.VPressedBackground = (global::Avalonia.Media.IBrush)P_60;
                var P_61 = P_50;
                var P_62 = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080U);
                P_61.VPressedForeground = (global::Avalonia.Media.IBrush)P_62;
                P_50.VText = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Salvar;
                P_50.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                P_50.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                P_50.Width = 350;
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_49).EndInit();
                // The remaining pops close, in reverse order, the button row, the content panel,
                // the card and the Grid. Each EndInit then runs after all of that element's
                // children and properties have been set.
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_29).EndInit();
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_15).EndInit();
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_10).EndInit();
                P_1.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)P_2).EndInit();
                return P_2;
            }
        }
    }
}
