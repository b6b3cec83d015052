// Substitui os recursos (ícones, cores e temas) que a biblioteca externa de controles (Solribex.Apresentacao.Avalonia)
// põe na aplicação: marcadores simples, geometrias e cores lisas.
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.MarkupExtensions;

namespace Solribex.Apresentacao.Avalonia;

/// <summary>
/// Recursos da biblioteca procurados pelo módulo. O hospedeiro o põe em Application.Styles, depois do
/// tema Fluent: <c>Styles.Add(new TemaSolribex());</c>.
/// </summary>
public class TemaSolribex : Styles
{
    /// <summary>Tema "VCheckBox" da caixa interna de VCheckBoxWithText: borda e fundo do CheckBox, conteúdo (a marca) no centro.</summary>
    internal static ControlTheme TemaVCheckBox { get; } = new(typeof(CheckBox))
    {
        Setters =
        {
            new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<CheckBox>((_, escopo) =>
            {
                var conteudo = new ContentPresenter
                {
                    Name = "PART_ContentPresenter",
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    VerticalContentAlignment = VerticalAlignment.Center,
                };
                Ligacoes.Ligar(conteudo, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                var borda = new Border { Child = conteudo };
                Ligacoes.Ligar(borda, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                Ligacoes.Ligar(borda, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                Ligacoes.Ligar(borda, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                Ligacoes.Ligar(borda, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                escopo.Register(conteudo.Name, conteudo);
                return borda;
            })),
        },
    };

    /// <summary>Tema "MonitorTheme" do Label: o ícone de VIcon.* ao lado (VIcon.Position) do conteúdo.</summary>
    internal static ControlTheme TemaMonitor { get; } = new(typeof(Label))
    {
        Setters =
        {
            new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<Label>((_, escopo) =>
            {
                var icone = new Path { Stretch = Stretch.Uniform, VerticalAlignment = VerticalAlignment.Center };
                Ligacoes.Ligar(icone, Path.DataProperty, VIcon.IconProperty);
                Ligacoes.Ligar(icone, Shape.FillProperty, VIcon.ForegroundProperty);
                Ligacoes.Ligar(icone, Layoutable.WidthProperty, VIcon.WidthProperty);
                Ligacoes.Ligar(icone, Layoutable.HeightProperty, VIcon.HeightProperty);
                Ligacoes.Ligar(icone, Layoutable.MarginProperty, VIcon.MarginProperty);
                Ligacoes.Ligar(icone, DockPanel.DockProperty, VIcon.PositionProperty);

                var conteudo = new ContentPresenter { Name = "PART_ContentPresenter" };
                Ligacoes.Ligar(conteudo, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                Ligacoes.Ligar(conteudo, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
                Ligacoes.Ligar(conteudo, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                Ligacoes.Ligar(conteudo, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                Ligacoes.Ligar(conteudo, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);

                var borda = new Border { Child = new DockPanel { Children = { icone, conteudo } } };
                Ligacoes.Ligar(borda, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                Ligacoes.Ligar(borda, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                Ligacoes.Ligar(borda, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                escopo.Register(conteudo.Name, conteudo);
                return borda;
            })),
        },
    };

    public TemaSolribex()
    {
        // Logotipo: um "S" em blocos.
        Resources["nameSolribex"] = Geometry.Parse("M0,0 H40 V8 H8 V16 H40 V40 H0 V32 H32 V24 H0 Z");
        Resources["InfoBorderBrush"] = new SolidColorBrush(0xFF43B6DB);
        Resources["IconCheck"] = Geometry.Parse("M0,16 L5,11 L12,18 L27,3 L32,8 L12,28 Z");
        Resources["VCheckBox"] = TemaVCheckBox;
        Resources["MonitorTheme"] = TemaMonitor;

        Resources["IconeBalde"] = Geometry.Parse("M2,4 H30 L26,32 H6 Z M12,0 H20 V3 H12 Z");
        Resources["Relogio"] = Geometry.Parse("F0 M16,0 A16,16 0 1 1 16,32 A16,16 0 1 1 16,0 Z M16,3 A13,13 0 1 0 16,29 A13,13 0 1 0 16,3 Z M15,7 H17 V15 H23 V17 H15 Z");
        Resources["Play"] = Geometry.Parse("M4,2 L28,16 L4,30 Z");
        Resources["Pause"] = Geometry.Parse("M4,2 H12 V30 H4 Z M20,2 H28 V30 H20 Z");
        Resources["VaiVolta"] = Geometry.Parse("M0,9 L10,1 V6 H28 V12 H10 V17 Z M32,23 L22,15 V20 H4 V26 H22 V31 Z");
        Resources["IconOpcoesAberto"] = Geometry.Parse("M4,0 L16,12 L28,0 L32,4 L20,16 L32,28 L28,32 L16,20 L4,32 L0,28 L12,16 L0,4 Z");
        Resources["IconOpcoesFechado"] = Geometry.Parse("M0,2 H32 V8 H0 Z M0,13 H32 V19 H0 Z M0,24 H32 V30 H0 Z");
        Resources["IconDose"] = Geometry.Parse("M16,0 C16,0 4,13 4,20 A12,12 0 0 0 28,20 C28,13 16,0 16,0 Z");
        Resources["IconAlarmes"] = Geometry.Parse("F0 M16,0 L32,30 H0 Z M14,10 H18 V20 H14 Z M14,23 H18 V27 H14 Z");
        Resources["IconTanque"] = Geometry.Parse("F0 M2,4 H30 V32 H2 Z M6,8 V28 H26 V8 Z M6,18 H26 V28 H6 Z");
        Resources["IconCalibrar"] = Geometry.Parse("F0 M16,0 A16,16 0 1 1 16,32 A16,16 0 1 1 16,0 Z M16,4 A12,12 0 1 0 16,28 A12,12 0 1 0 16,4 Z M15,6 H17 V26 H15 Z M6,15 H26 V17 H6 Z");
        Resources["IconSimularVelocidade"] = Geometry.Parse("F0 M0,24 A16,16 0 0 1 32,24 H28 A12,12 0 0 0 4,24 Z M15,24 L22,10 L24,11 L18,25 Z");
        Resources["IconGps2"] = Geometry.Parse("F0 M16,0 A11,11 0 0 1 27,11 C27,19 16,32 16,32 C16,32 5,19 5,11 A11,11 0 0 1 16,0 Z M16,6 A5,5 0 1 0 16,16 A5,5 0 1 0 16,6 Z");
        Resources["Sair"] = Geometry.Parse("M0,0 H18 V8 H14 V4 H4 V28 H14 V24 H18 V32 H0 Z M22,9 L32,16 L22,23 V18 H10 V14 H22 Z");

        Resources["VCorBranco"] = Color.FromUInt32(0xFFFFFFFF);
        Resources["VCorCiano"] = Color.FromUInt32(0xFF5DE4FF);
        Resources["VCorCinza"] = Color.FromUInt32(0xFFC0C0C0);
        Resources["VCorCianoEscuro"] = Color.FromUInt32(0xFF43B6DB);
    }
}
