using System;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Apresentacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Validation;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    /// <summary>
    /// Painel de informacoes sobre o tempo de consumo do bomba a partir do tempo do ligamento
    /// </summary>
    public class InfoTempoLiquido : TemplatedControl
    {
        #region Constantes

        /// <summary>
        /// Modelo que contempla as informacoes sobre as setting do tempo de consumo de liquido da maquina de pulverizacao
        /// </summary>
        public static readonly StyledProperty<ModeloControladorPulverizacao> ModeloControladorProperty =
            AvaloniaProperty.Register<InfoTempoLiquido, ModeloControladorPulverizacao>(nameof(ModeloControlador));

        /// <summary> 
        /// The backing <see cref="RoutedEvent"/> for the <see cref="Expanded"/> property.
        /// </summary>
        public static readonly RoutedEvent<RoutedEventArgs> ExpandedEvent =
            RoutedEvent.Register<InfoTempoLiquido, RoutedEventArgs>(nameof(Expanded), RoutingStrategies.Bubble);

        /// <summary>
        /// Evento ocorre quando o evento e expandido
        /// </summary>
        public event EventHandler<RoutedEventArgs> Expanded
        {
            add => AddHandler(ExpandedEvent, value);
            remove => RemoveHandler(ExpandedEvent, value);
        }

        /// <summary>
        /// Evento ocorre quando o evento e contraido
        /// </summary>
        public static readonly RoutedEvent<RoutedEventArgs> UnexpandedEvent =
            RoutedEvent.Register<InfoTempoLiquido, RoutedEventArgs>(nameof(Unexpanded), RoutingStrategies.Bubble);

        /// <summary>
        /// Evento ocorre quando o evento e contraido
        /// </summary>
        public event EventHandler<RoutedEventArgs> Unexpanded
        {
            add => AddHandler(UnexpandedEvent, value);
            remove => RemoveHandler(UnexpandedEvent, value);
        }

        #endregion Constantes

        #region Propriedades

        /// <summary>
        /// Modelo que contempla as informacoes sobre as setting do tempo de consumo de liquido da maquina de pulverizacao
        /// </summary>
        public ModeloControladorPulverizacao ModeloControlador
        {
            get => GetValue(ModeloControladorProperty);
            set => SetValue(ModeloControladorProperty, value);
        }

        #endregion Propriedades

        #region Controles
        private InfoStatusPanel? panel;
        private Carousel? paginas;

        #endregion Controles

        #region Metodos

        /// <inheritdoc/>
        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);

            // Handlers are detached from the previous template part first, so that reapplying the
            // template does not leave the old panel still forwarding events to this control.
            if (panel is not null)
            {
                panel.Expanded -= Panel_Expanded;
                panel.Unexpanded -= Panel_Unexpanded;
                panel.ProximaPaginaEvent -= Panel_ProximaPaginaEvent;
            }

            // Both parts are looked up by name, so the control template must declare an
            // InfoStatusPanel named PART_Panel and a Carousel named PART_Paginas.
            panel = e.NameScope.Find<InfoStatusPanel>("PART_Panel");
            paginas = e.NameScope.Find<Carousel>("PART_Paginas");

            Verify.Operation(panel is not null, nameof(panel), "O template nao foi encontrado");
            Verify.Operation(paginas is not null, nameof(paginas), "O template nao foi encontrado");

            // This check repeats the one above so that the compiler treats panel as non-null
            // before the handlers are attached.
            if (panel is not null)
            {
                panel.Expanded += Panel_Expanded;
                panel.Unexpanded += Panel_Unexpanded;

                panel.ProximaPaginaEvent += Panel_ProximaPaginaEvent;
            }
        }

        /// <inheritdoc/>
        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {           
            // Any press on the control collapses the panel, whichever page is showing.
            panel!.IsExpanded = false;
        }

        private void Panel_Expanded(object? sender, RoutedEventArgs e)
        {
            // The panel's expand notification is raised again as this control's own bubbling
            // event, so parents can subscribe without reaching into the template.
            RaiseEvent(new RoutedEventArgs(ExpandedEvent));
        }

        private void Panel_Unexpanded(object? sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(UnexpandedEvent));
        }

        /// <summary>
        /// Advances the carousel by one page, wrapping from the last page back to the first, and
        /// then sets the panel title to match the new page.
        /// </summary>
        private void Panel_ProximaPaginaEvent(object? sender, RoutedEventArgs e)
        {
            // With no pages there is nothing to select and no title to change. The missing-part
            // case also ends here instead of throwing.
            if (panel is null ||
                paginas is null ||
                paginas.Items.Count == 0)
            {
                return;
            }

            //Primeiro realiza a troca de pagina
            if ((paginas.SelectedIndex + 1) < paginas.Items.Count)
            {
                paginas.SelectedIndex = paginas.SelectedIndex + 1;
            }
            else
            {
                paginas.SelectedIndex = 0;
            }
            // The titles assume the carousel items are in the order current, daily, device, job.
            // If a fifth or later page is added, it falls into the default case and shows the
            // Atual title.
            switch (paginas.SelectedIndex)
            {
                case 0:
                    panel.VTitleText = StringsLiquido.Atual;
                    break;
                case 1:
                    panel.VTitleText = StringsLiquido.DoDia;
                    break;
                case 2:
                    panel.VTitleText = Strings.Dispositivo;
                    break;
                case 3:
                    panel.VTitleText = Strings.Trabalho;
                    break;
                default:
                    panel.VTitleText = StringsLiquido.Atual;
                    break;
            }
        }

        #endregion Metodos
    }
}
