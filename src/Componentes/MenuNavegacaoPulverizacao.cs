using System;
using System.Windows.Input;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Validation;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    /// <summary>
    /// Menu de navegacao para o controlador de pulverizacao.
    /// </summary>
    public class MenuNavegacaoPulverizacao : TemplatedControl
    {
        #region Constantes

        /// <summary>
        /// Comando para ir para a tela de dose.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoDoseProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoDose));

        /// <summary>
        /// Comando para ir para a tela de configuracao.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoAlarmeProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoAlarme));

        /// <summary>
        /// Comando para ir para a tela de tanque.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoTanqueProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoTanque));

        /// <summary>
        /// Comando para ir para a tela de calibracao.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoCalibracaoProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoCalibracao));

        /// <summary>
        /// Comando para ir para a tela de simulacao.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoSimulacaoProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoSimulacao));

        /// <summary>
        /// Comando para ir para a tela de importar shp.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoImportarShpProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoImportarShp));

        /// <summary>
        /// Comando para ir para a tela de informacao ao gps.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoInformacaoGpsProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoInformacaoGps));

        /// <summary>
        /// Comando de voltar no painel de navegacao.
        /// </summary>
        public static readonly StyledProperty<ICommand?> ComandoVoltarProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, ICommand?>(nameof(ComandoVoltar));

        /// <summary>
        /// Controla a exibição do menu de navegacao.
        /// </summary>
        public static readonly StyledProperty<bool> IsExpandedProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, bool>(nameof(IsExpanded));

        /// <summary>
        /// The backing <see cref="RoutedEvent"/> for the <see cref="Expanded"/> property.
        /// </summary>
        public static readonly RoutedEvent<RoutedEventArgs> ExpandedEvent =
            RoutedEvent.Register<MenuNavegacaoPulverizacao, RoutedEventArgs>(nameof(Expanded), RoutingStrategies.Bubble);

        /// <summary>
        /// Evento ocorre quando o evento e expandido.
        /// </summary>
        public event EventHandler<RoutedEventArgs> Expanded
        {
            add => AddHandler(ExpandedEvent, value);
            remove => RemoveHandler(ExpandedEvent, value);
        }

        /// <summary>
        /// Evento ocorre quando o evento e contraido.
        /// </summary>
        public static readonly RoutedEvent<RoutedEventArgs> UnexpandedEvent =
            RoutedEvent.Register<MenuNavegacaoPulverizacao, RoutedEventArgs>(nameof(Unexpanded), RoutingStrategies.Bubble);

        /// <summary>
        /// Evento ocorre quando o evento e contraido.
        /// </summary>
        public event EventHandler<RoutedEventArgs> Unexpanded
        {
            add => AddHandler(UnexpandedEvent, value);
            remove => RemoveHandler(UnexpandedEvent, value);
        }

        /// <summary>
        /// Tempo, em segundos, para fechar automaticamente o painel apos estar aberto sem interacao.
        /// </summary>
        public static readonly StyledProperty<int> CloseDelaySecondsProperty =
            AvaloniaProperty.Register<MenuNavegacaoPulverizacao, int>(nameof(CloseDelaySeconds), 10);

        #endregion Constantes

        #region Propriedades

        /// <summary>
        /// Tempo, em segundos, para fechar automaticamente o painel apos estar aberto sem interacao.
        /// </summary>
        public int CloseDelaySeconds
        {
            get => GetValue(CloseDelaySecondsProperty);
            set => SetValue(CloseDelaySecondsProperty, value);
        }

        #endregion Propriedades

        #region Propriedades

        /// <summary>
        /// Comando para ir para a tela de dose.
        /// </summary>
        public ICommand? ComandoDose
        {
            get => GetValue(ComandoDoseProperty);
            set => SetValue(ComandoDoseProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de configuracao.
        /// </summary>
        public ICommand? ComandoAlarme
        {
            get => GetValue(ComandoAlarmeProperty);
            set => SetValue(ComandoAlarmeProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de tanque.
        /// </summary>
        public ICommand? ComandoTanque
        {
            get => GetValue(ComandoTanqueProperty);
            set => SetValue(ComandoTanqueProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de calibracao.
        /// </summary>
        public ICommand? ComandoCalibracao
        {
            get => GetValue(ComandoCalibracaoProperty);
            set => SetValue(ComandoCalibracaoProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de simulacao.
        /// </summary>
        public ICommand? ComandoSimulacao
        {
            get => GetValue(ComandoSimulacaoProperty);
            set => SetValue(ComandoSimulacaoProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de importar shp.
        /// </summary>
        public ICommand? ComandoImportarShp
        {
            get => GetValue(ComandoImportarShpProperty);
            set => SetValue(ComandoImportarShpProperty, value);
        }

        /// <summary>
        /// Comando para ir para a tela de informacao ao gps.
        /// </summary>
        public ICommand? ComandoInformacaoGps
        {
            get => GetValue(ComandoInformacaoGpsProperty);
            set => SetValue(ComandoInformacaoGpsProperty, value);
        }

        /// <summary>
        /// Comando de voltar no painel de navegacao.
        /// </summary>
        public ICommand? ComandoVoltar
        {
            get => GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        /// <summary>
        /// Controla a exibição do menu de navegacao.
        /// </summary>
        public bool IsExpanded
        {
            get => GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }
        #endregion Propriedades

        #region Controles

        private ButtonContentExpander? view;
        /// <summary>
        /// A single timer serves the control for its whole life. It is created once and restarted
        /// on every expand rather than replaced.
        /// </summary>
        private readonly DispatcherTimer closeMenuTimer = new();

        #endregion Controles

        #region Metodos
        public MenuNavegacaoPulverizacao()
        {
            // Um toque no menu aberto recomeça a contagem: ele só fecha depois de CloseDelaySeconds sem interacao.
            AddHandler(PointerPressedEvent, (_, _) => { if (closeMenuTimer.IsEnabled) RestartCloseTimer(); }, RoutingStrategies.Tunnel);
        }

        /// <inheritdoc/>
        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            // The argument is checked before the base call, so a null argument fails here and not
            // inside the base implementation.
            Requires.NotNull(e);
            base.OnApplyTemplate(e);

            // Handlers are removed from the previous expander before a new template part is wired
            // up, so events are not delivered twice after the template is reapplied.
            if (view is not null)
            {
                view.Expanded -= Panel_Expanded;
                view.Unexpanded -= Panel_Unexpanded;
            }

            // The template must contain a ButtonContentExpander named PART_Panel for the menu to
            // open, close and auto-close.
            view = e.NameScope.Find<ButtonContentExpander>("PART_Panel");

            Verify.Operation(view is not null, nameof(view), "O template nao foi encontrado");

            // This check repeats the one above so that the compiler treats view as non-null before
            // the handlers are attached.
            if (view is not null)
            {
                view.Expanded += Panel_Expanded;
                view.Unexpanded += Panel_Unexpanded;
            }
        }

        private void RestartCloseTimer()
        {
            closeMenuTimer.Stop();
            closeMenuTimer.Start();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Starts the idle countdown each time the menu opens. It uses the current
        /// CloseDelaySeconds value, so a change made while the menu is open only takes effect the
        /// next time it opens.
        /// </summary>
        private void Panel_Expanded(object? sender, EventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ExpandedEvent));

            // The timer is stopped before the interval changes, so the countdown starts from zero
            // instead of continuing an earlier run.
            closeMenuTimer.Stop();
            // The delay is read in whole seconds. With the default of 10, an untouched menu closes
            // 10 seconds after it opens.
            closeMenuTimer.Interval = TimeSpan.FromSeconds(CloseDelaySeconds);
            // The handler is removed before it is added. Expanding many times therefore keeps
            // exactly one Tick subscription, and each tick closes the menu once.
            closeMenuTimer.Tick -= CloseMenuTimer_Tick;
            closeMenuTimer.Tick += CloseMenuTimer_Tick;
            closeMenuTimer.Start();
        }

        private void Panel_Unexpanded(object? sender, EventArgs e)
        {
            // The timer is stopped when the menu closes, so a pending tick cannot fire later on a
            // menu that is already closed.
            closeMenuTimer.Stop();
            RaiseEvent(new RoutedEventArgs(UnexpandedEvent));
        }

        /// <summary>
        /// Runs once the idle delay has passed. It stops the timer so the close does not repeat
        /// every interval and collapses the expander, which notifies listeners that the menu has
        /// closed.
        /// </summary>
        private void CloseMenuTimer_Tick(object? sender, EventArgs e)
        {
            // DispatcherTimer keeps firing at each interval until it is stopped, so it is stopped
            // here first to make the close happen only once.
            closeMenuTimer.Stop();

            // Collapsing the expander raises the close event through Panel_Unexpanded. If no
            // template part was found, the timer still stops and the close event is raised here.
            if (view is not null)
            {
                view.IsExpanded = false;
            }
            else
            {
                RaiseEvent(new RoutedEventArgs(UnexpandedEvent));
            }
        }
        #endregion Eventos
    }
}
