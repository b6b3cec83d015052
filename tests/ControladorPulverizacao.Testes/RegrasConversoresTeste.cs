/*
 * Exercises the screens' value converters directly, outside any binding, always passing a pt-BR
 * culture with a comma decimal. This shows that converters promising a dot decimal ignore the
 * culture they are given. Single-value and multi-value converters go through the two Converter
 * helpers, and static members of ConvertersLiquido are fetched by name through Membro. Colour
 * results are compared through the Color of the returned solid brush. Each theory's rows probe the
 * boundaries, plus null, wrong-type and short inputs that fall back to a default.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.Sensores;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Base;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Mass;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Xunit;

namespace ControladorPulverizacao.Testes;

/// <summary>Os conversores das telas: limites, valores ausentes ou de outro tipo e formatos.</summary>
public class RegrasConversoresTeste
{
    /// <summary>
    /// Expected colours as hex strings, parsed with Color.Parse inside each assertion.
    /// </summary>
    private const string Verde = "#75CE27", Ambar = "#FFC140", Vermelho = "#FF575D";
    private const string Azul = "#43B6DB", AzulFoco = "#9DFDFF", Invalido = "#E20613", Branco = "#FFFFFF";

    // Uma cultura de vírgula decimal: os conversores que prometem ponto não podem segui-la.
    private static readonly CultureInfo Virgula = CultureInfo.GetCultureInfo("pt-BR");

    /// <summary>
    /// The cast throws, and so fails the row, if a converter returns anything other than a solid
    /// colour brush.
    /// </summary>
    private static Color Cor(object? pincel) => ((ISolidColorBrush)pincel!).Color;

    private static object? Converter(IValueConverter conversor, object? valor) =>
        conversor.Convert(valor, typeof(object), null, Virgula);

    private static object? Converter(IMultiValueConverter conversor, IList<object?> valores, string? parametro = null) =>
        conversor.Convert(valores, typeof(object), parametro, Virgula);

    /// <summary>
    /// The absolute deviation decides the colour, so the sign is ignored. 5 and -5 are green, 5.01
    /// up to 10 (and -10) are amber, and 10.01 or -10.01 are red. NaN, a double 3 and null all fall
    /// to red, so only a float within range is coloured green or amber.
    /// </summary>
    [AvaloniaTheory]
    [InlineData(5f, Verde)]
    [InlineData(-5f, Verde)]
    [InlineData(5.01f, Ambar)]
    [InlineData(-10f, Ambar)]
    [InlineData(10f, Ambar)]
    [InlineData(10.01f, Vermelho)]
    [InlineData(-10.01f, Vermelho)]
    [InlineData(float.NaN, Vermelho)]
    [InlineData(3d, Vermelho)]
    [InlineData(null, Vermelho)]
    public void Desvio_da_dose_e_verde_ate_5_ambar_ate_10_e_vermelho_alem_ou_sem_float(object? desvio, string cor) =>
        Assert.Equal(Color.Parse(cor), Cor(Converter(new ConvertFloatToColor(), desvio)));

    // Abastecer: [quantidade, espaço livre, capacidade]; inválida acima do livre, ou igual a ele com o tanque vazio.
    [AvaloniaTheory]
    [InlineData(new object[] { 3f, 5f, 4f }, "border", Azul)]
    [InlineData(new object[] { 6f, 5f, 4f }, "border", Invalido)]
    [InlineData(new object[] { 5f, 5f, 5f }, "border", Invalido)]
    [InlineData(new object[] { 5f, 5f, 8f }, "border", Azul)]
    [InlineData(new object[] { 4f, 5f, 5f }, "border", Azul)]
    [InlineData(new object[] { 3f, 5f, 4f }, "borderfocus", AzulFoco)]
    [InlineData(new object[] { 6f, 5f, 4f }, "borderfocus", Invalido)]
    [InlineData(new object[] { 3f, 5f, 4f }, "text", Branco)]
    [InlineData(new object[] { 6f, 5f, 4f }, "text", Invalido)]
    [InlineData(new object[] { 3f, 5f, 4f }, "textfocus", AzulFoco)]
    [InlineData(new object[] { 6f, 5f, 4f }, "textfocus", Invalido)]
    [InlineData(new object[] { 3f, 5f, 4f }, "description", Azul)]
    [InlineData(new object[] { 6f, 5f, 4f }, "description", Invalido)]
    [InlineData(new object[] { 6f, 5f, 4f }, null, Invalido)]
    [InlineData(new object[] { 6f, 5f, 4f }, "outro", Branco)]
    [InlineData(new object[] { 6f, 5f }, "border", Azul)]
    [InlineData(new object[] { null!, 5f, 4f }, "border", Azul)]
    [InlineData(new object[] { 6d, 5f, 4f }, "border", Azul)]
    public void Campo_invalido_de_quantidade_fica_vermelho_conforme_a_parte(object[] valores, string? parte, string cor) =>
        Assert.Equal(Color.Parse(cor), Cor(Converter(new CorCampoInvalidoConverter(), valores, parte)));

    // Configuração do tanque: [alarme, capacidade]; inválido com alarme ≥ capacidade.
    [AvaloniaTheory]
    [InlineData(new object[] { 199.9f, 200f }, "border", Azul)]
    [InlineData(new object[] { 200f, 200f }, "border", Invalido)]
    [InlineData(new object[] { 250f, 200f }, "border", Invalido)]
    [InlineData(new object[] { 100f, 200f }, "borderfocus", AzulFoco)]
    [InlineData(new object[] { 200f, 200f }, "borderfocus", Invalido)]
    [InlineData(new object[] { 100f, 200f }, "text", Branco)]
    [InlineData(new object[] { 100f, 200f }, "textfocus", AzulFoco)]
    [InlineData(new object[] { 200f, 200f }, "textfocus", Invalido)]
    [InlineData(new object[] { 200f, 200f }, null, Invalido)]
    [InlineData(new object[] { 200f, 200f }, "description", Branco)]
    [InlineData(new object[] { 200f }, "border", Azul)]
    [InlineData(new object[] { 200f, null! }, "border", Azul)]
    [InlineData(new object[] { 200, 200f }, "border", Azul)]
    public void Alarme_maior_ou_igual_a_capacidade_fica_vermelho_conforme_a_parte(object[] valores, string? parte, string cor) =>
        Assert.Equal(Color.Parse(cor), Cor(Converter(new CorCampoInvalidoMaiorOuIgualConverter(), valores, parte)));

    /// <summary>
    /// The result depends on the count and types of the values. Two floats are valid only when the
    /// first is below the second (1,2 true; 2,2 false), and a non-float second value counts as
    /// valid. A lone float or null is valid, but a lone int is not. An empty list and a three-value
    /// list are invalid.
    /// </summary>
    [Theory]
    [InlineData(new object[] { 1f, 2f }, true)]
    [InlineData(new object[] { 2f, 2f }, false)]
    [InlineData(new object[] { 1f, 1 }, true)]
    [InlineData(new object[] { 1 }, false)]
    [InlineData(new object[] { 1f }, true)]
    [InlineData(new object[] { null! }, true)]
    [InlineData(new object[] { }, false)]
    [InlineData(new object[] { 1f, 2f, 3f }, false)]
    public void Todos_os_campos_validos_pela_quantidade_de_valores(object[] valores, bool esperado) =>
        Assert.Equal(esperado, new AllFieldsValidConverter().Convert(valores, typeof(bool), null!, Virgula));

    /// <summary>
    /// Floats and doubles are written with a dot despite the pt-BR culture, and 1234567.5 keeps
    /// every digit with no grouping. Null becomes an empty string, and an int is returned unchanged
    /// as the int 7, not as text.
    /// </summary>
    [Theory]
    [InlineData(1.5f, "1.5")]
    [InlineData(1234567.5d, "1234567.5")]
    [InlineData(null, "")]
    [InlineData(7, 7)]
    public void Float_para_texto_sempre_com_ponto(object? valor, object esperado) =>
        Assert.Equal(esperado, Converter(new ConvertFloatToString(), valor));

    /// <summary>
    /// ConvertBack accepts either separator and rounds to three decimals ("1,23456" → 1.235).
    /// Because the expected value is a decimal compared as an object, the converter must return a
    /// decimal, not a float.
    /// </summary>
    [Theory]
    [InlineData("1,23456", 1.235)]
    [InlineData("2.5", 2.5)]
    [InlineData("-0,5", -0.5)]
    public void Texto_para_float_aceita_virgula_ou_ponto_e_arredonda_a_3_casas(string texto, double esperado) =>
        Assert.Equal((decimal)esperado, new ConvertFloatToString().ConvertBack(texto, typeof(float?), null, Virgula));

    /// <summary>
    /// Null, empty, unparsable and non-string inputs all give a float 0, unlike the decimal
    /// returned on a successful parse.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("abc")]
    [InlineData(5)]
    public void Texto_vazio_invalido_ou_de_outro_tipo_vira_zero(object? texto) =>
        Assert.Equal(0f, new ConvertFloatToString().ConvertBack(texto, typeof(float?), null, Virgula));

    /// <summary>
    /// A Kilogram subclass, used to show that the converter formats only exact Kilogram instances
    /// and returns subclasses as the same object.
    /// </summary>
    private sealed class Grama(float valor) : Kilogram(valor);

    [Fact]
    public void Quilograma_para_texto_com_ponto_e_outros_tipos_passam_intactos()
    {
        var conversor = new ConverterKgToString();
        var subclasse = new Grama(3);
        // A Kilogram formats with a dot, null becomes an empty string, and other objects such as a
        // float 4 pass through untouched.
        Assert.Equal("2.5", Converter(conversor, new Kilogram(2.5f)));
        Assert.Equal("", Converter(conversor, null));
        Assert.Same(subclasse, Converter(conversor, subclasse));
        Assert.Equal(4f, Converter(conversor, 4f));

        // O texto mostrado tem ponto; é lido com ponto mesmo num sistema de vírgula decimal.
        var cultura = CultureInfo.CurrentCulture;
        // CurrentCulture is switched to a comma culture, to prove that "2.5" is parsed with a dot
        // whatever the thread culture is. The finally block restores the original culture so later
        // tests on this thread are not affected.
        CultureInfo.CurrentCulture = Virgula;
        try { Assert.Equal(2.5f, ((Kilogram)conversor.ConvertBack("2.5", typeof(Kilogram), null, Virgula)!).Value); }
        finally { CultureInfo.CurrentCulture = cultura; }
        // Every invalid input, including a float, returns the shared Kilogram.Zero instance itself
        // rather than a new zero.
        foreach (var invalido in new object?[] { null, "", "abc", 3f })
            Assert.Same(Kilogram.Zero, conversor.ConvertBack(invalido, typeof(Kilogram), null, Virgula));
    }

    /// <summary>
    /// Tries a static property first and falls back to a static field, so a row can name either
    /// kind of member. An unknown name throws and fails that row.
    /// </summary>
    private static IValueConverter Membro(string nome) => (IValueConverter)(
        typeof(ConvertersLiquido).GetProperty(nome)?.GetValue(null) ?? typeof(ConvertersLiquido).GetField(nome)!.GetValue(null)!);

    /// <summary>
    /// Seconds to hours truncates fractions (59.9 → 00:00:59) and lets hours exceed 24 and two
    /// digits (360000 → 100:00:00). The byte status gives true only for ErroAcima and ErroAbaixo;
    /// Normal, the undefined 3 and null give false. FloatNullToString rounds to two decimals but
    /// drops trailing zeros (2.5 stays "2.5"). HactarPorHora divides by ten and keeps two decimals
    /// (25 → "2.50 ha/h"). Each converter handles null its own way: an empty string, "0", "0 ha/h"
    /// or false.
    /// </summary>
    [Theory]
    [InlineData(nameof(ConvertersLiquido.SecondToHourToStringConverter), 3725f, "01:02:05")]
    [InlineData(nameof(ConvertersLiquido.SecondToHourToStringConverter), 59.9f, "00:00:59")]
    [InlineData(nameof(ConvertersLiquido.SecondToHourToStringConverter), 90000f, "25:00:00")]
    [InlineData(nameof(ConvertersLiquido.SecondToHourToStringConverter), 360000f, "100:00:00")]
    [InlineData(nameof(ConvertersLiquido.SecondToHourToStringConverter), null, "00:00:00")]
    [InlineData(nameof(ConvertersLiquido.EnumConverterByteBoolConverter), (byte)SensorStatus.Normal, false)]
    [InlineData(nameof(ConvertersLiquido.EnumConverterByteBoolConverter), (byte)SensorStatus.ErroAcima, true)]
    [InlineData(nameof(ConvertersLiquido.EnumConverterByteBoolConverter), (byte)SensorStatus.ErroAbaixo, true)]
    [InlineData(nameof(ConvertersLiquido.EnumConverterByteBoolConverter), (byte)3, false)]
    [InlineData(nameof(ConvertersLiquido.EnumConverterByteBoolConverter), null, false)]
    [InlineData(nameof(ConvertersLiquido.FloatNullToStringConverter), 3.14159f, "3.14")]
    [InlineData(nameof(ConvertersLiquido.FloatNullToStringConverter), 2.5f, "2.5")]
    [InlineData(nameof(ConvertersLiquido.FloatNullToStringConverter), null, "")]
    [InlineData(nameof(ConvertersLiquido.FloatToStringConverter), 1234.567f, "1234.57")]
    [InlineData(nameof(ConvertersLiquido.HactarPorHoraConverter), 25f, "2.50 ha/h")]
    [InlineData(nameof(ConvertersLiquido.HactarPorHoraConverter), null, "0 ha/h")]
    [InlineData(nameof(ConvertersLiquido.IntNullToStringConverter), -1200, "-1200")]
    [InlineData(nameof(ConvertersLiquido.IntNullToStringConverter), null, "")]
    [InlineData(nameof(ConvertersLiquido.ByteToStringConverter), (byte)7, "7")]
    [InlineData(nameof(ConvertersLiquido.ByteToStringConverter), null, "0")]
    [InlineData(nameof(ConvertersLiquido.FloatToBoolConverter), 0f, true)]
    [InlineData(nameof(ConvertersLiquido.FloatToBoolConverter), null, false)]
    [InlineData(nameof(ConvertersLiquido.FloatToBoolEqualConverter), 0f, true)]
    [InlineData(nameof(ConvertersLiquido.FloatToBoolEqualConverter), 0.1f, false)]
    [InlineData(nameof(ConvertersLiquido.FloatToBoolUnequalConverter), 0f, false)]
    [InlineData(nameof(ConvertersLiquido.ObjectIsNotNull), "x", true)]
    [InlineData(nameof(ConvertersLiquido.ObjectIsNotNull), null, false)]
    public void Conversores_do_liquido_formatam_com_ponto_e_tratam_o_nulo(string conversor, object? valor, object esperado) =>
        Assert.Equal(esperado, Converter(Membro(conversor), valor));

    /// <summary>
    /// HactarConverter divides kilometres by ten, so 12.5 km gives "1.25 ha". The speed converter
    /// truncates toward zero, so -7.9 gives -7, not -8. Null gives "0 ha" and 0 respectively.
    /// </summary>
    [Fact]
    public void Conversores_de_grandezas_truncam_a_velocidade_e_dao_hectares()
    {
        Assert.Equal("1.25 ha", Converter(ConvertersLiquido.HactarConverter, new Kilometre(12.5f)));
        Assert.Equal("0 ha", Converter(ConvertersLiquido.HactarConverter, null));
        Assert.Equal(7f, Converter(ConvertersLiquido.KilometerPerHourToFloatConverter, new KilometrePerHour(7.9f)));
        Assert.Equal(-7f, Converter(ConvertersLiquido.KilometerPerHourToFloatConverter, new KilometrePerHour(-7.9f)));
        Assert.Equal(0f, Converter(ConvertersLiquido.KilometerPerHourToFloatConverter, null));
    }

    /// <summary>
    /// Percentual is first divided by second times 100, returned as a double with no cap: 30/120 →
    /// 25 and 1500/1000 → 150, with an int divisor accepted. A zero divisor, a single value or
    /// unparsable text give 0.
    /// </summary>
    [Theory]
    [InlineData(new object[] { 30f, 120f }, 25d)]
    [InlineData(new object[] { 1500f, 1000 }, 150d)]
    [InlineData(new object[] { 5f, 0f }, 0d)]
    [InlineData(new object[] { 5f }, 0d)]
    [InlineData(new object[] { "abc", 10f }, 0d)]
    public void Percentual_sem_limite_e_zero_quando_nao_calcula(object[] valores, double esperado) =>
        Assert.Equal(esperado, Converter(ConvertersLiquido.Percentual, valores));

    /// <summary>
    /// A plain object that cannot be converted also gives 0 rather than throwing.
    /// </summary>
    [Fact]
    public void Percentual_de_valor_nao_conversivel_e_zero() =>
        Assert.Equal(0d, Converter(ConvertersLiquido.Percentual, [new object(), 10f]));

    /// <summary>
    /// Each CorStatus maps to the same green, amber and red used for the dose deviation.
    /// </summary>
    [AvaloniaTheory]
    [InlineData(CorStatus.Verde, Verde)]
    [InlineData(CorStatus.Amarelo, Ambar)]
    [InlineData(CorStatus.Vermelho, Vermelho)]
    public void Cor_do_estado(CorStatus status, string cor) =>
        Assert.Equal(Color.Parse(cor), Cor(Converter(ConvertersLiquido.CorStatusBrush, status)));

    // null: não afirmado. A alta prioridade (fundo vermelho) compara, no texto, com StringsLiquido.AltaPrioridade,
    // que é outro texto (ver o relatório).
    public static TheoryData<string?, string?, string?> Prioridades => new()
    {
        { StringsLiquido.AlarmDefinitionsAltaPrioridade, "#FF575D", null },
        { StringsLiquido.AlarmDefinitionsMediaPrioridade, "#FFEDB2", "#000000" },
        { StringsLiquido.AlarmDefinitionsBaixaPrioridade, "#76FD9E", "#000000" },
        { StringsLiquido.AlarmDefinitionsInformativoPrioridade, "#2573BB", "#FFFFFF" },
        { StringsLiquido.AltaPrioridade, null, "#FFFFFF" },
        { "outra", "#00FFFFFF", "#000000" },
        { null, "#00FFFFFF", "#00FFFFFF" },
    };

    /// <summary>
    /// A null expectation in a row skips that half of the check, so the background and foreground
    /// converters are asserted independently.
    /// </summary>
    [AvaloniaTheory]
    [MemberData(nameof(Prioridades))]
    public void Prioridade_do_alarme_da_o_fundo_e_o_texto(string? prioridade, string? fundo, string? texto)
    {
        if (fundo is not null)
            Assert.Equal(Color.Parse(fundo), Cor(Converter(ConvertersLiquido.PrioridadeToBackgroundConverter, prioridade)));
        if (texto is not null)
            Assert.Equal(Color.Parse(texto), Cor(Converter(ConvertersLiquido.PrioridadeToForegroundConverter, prioridade)));
    }

    /// <summary>
    /// Of five sensors, the first three are returned in their original order, and null passes
    /// through as null.
    /// </summary>
    [Fact]
    public void Sensores_limitados_aos_tres_primeiros()
    {
        var sensores = Enumerable.Range(1, 5).Select(i => new SensoresPulverizacao($"S{i}", SensorStatus.Normal)).ToList();
        var tres = (IEnumerable<SensoresPulverizacao>)Converter(ConvertersLiquido.MaxThreeItems, sensores)!;
        Assert.Equal(sensores.Take(3), tres);
        Assert.Null(Converter(ConvertersLiquido.MaxThreeItems, null));
    }

    public static TheoryData<object?[], bool> ErroDaDose => new()
    {
        { [StringsLiquido.ErroDaDose, StringsLiquido.LegendaDesvioPadrao], true },
        { [StringsLiquido.ErroDaDose, StringsLiquido.Vazao], false },
        { [StringsLiquido.Vazao, StringsLiquido.LegendaDesvioPadrao], false },
        { [StringsLiquido.ErroDaDose, StringsLiquido.LegendaDesvioPadrao, "x"], false },
        { [StringsLiquido.ErroDaDose, null], false },
    };

    /// <summary>
    /// Visible only with exactly two values, ErroDaDose followed by LegendaDesvioPadrao. Another
    /// caption, a null or a third element hides it.
    /// </summary>
    [Theory]
    [MemberData(nameof(ErroDaDose))]
    public void Erro_da_dose_so_aparece_com_a_legenda_de_desvio_padrao(object?[] valores, bool visivel) =>
        Assert.Equal(visivel, Converter(new SensorErroDoseVisibilityConverter(), valores));

    public static TheoryData<object?, string> Unidades => new()
    {
        { StringsLiquido.VelocidadeNormal, "(Km/h)" },
        { StringsLiquido.DoseReal, "(L/ha)" },
        { StringsLiquido.ErroDaDose, "(%)" },
        { StringsLiquido.Vazao, "(L/min)" },
        { "outro", " " },
        { 5, " " },
        { null, " " },
    };

    /// <summary>
    /// The unit is chosen by matching the sensor name against four captions. Any other string, a
    /// non-string value or null gives a single space.
    /// </summary>
    [Theory]
    [MemberData(nameof(Unidades))]
    public void Unidade_do_sensor_pelo_nome(object? sensor, string unidade) =>
        Assert.Equal(unidade, Converter(new SensorToUnitConverter(), sensor));

    /// <summary>
    /// Integer indices up to 9 go to row 1 with a bottom margin of 53, and 10 and above go to row 2
    /// with a margin of 10. The string "10" and null are treated like the first row, so only an int
    /// index is split.
    /// </summary>
    [Theory]
    [InlineData(9, 53d, 1)]
    [InlineData(10, 10d, 2)]
    [InlineData("10", 53d, 1)]
    [InlineData(null, 53d, 1)]
    public void Indices_acima_de_9_vao_para_a_segunda_linha(object? indice, double margemInferior, int linha)
    {
        Assert.Equal(new Thickness(0, 0, 0, margemInferior), Converter(new MarginSplitConverter(), indice));
        Assert.Equal(linha, Converter(new RowSplitConverter(), indice));
    }
}
