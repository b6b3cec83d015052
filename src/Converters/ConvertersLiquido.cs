/*
 * Collects stateless Avalonia converters exposed as static fields and properties for bindings:
 * invariant-culture number formatting, percentages, status and alarm-priority brushes, and a few
 * boolean tests. None of them shares state. The private helper HexToColor is used only by the
 * priority background converter to build solid brushes. Null input mostly produces a neutral
 * result such as an empty string, "0" text, false or a transparent brush instead of an exception.
 */
using System.Collections;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.Sensores;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters
{
    public static class ConvertersLiquido
    {
        /// <summary>
        /// Accepts #RRGGBB or #AARRGGBB with the leading # optional, and alpha defaults to fully
        /// opaque; any other length throws ArgumentException, and non-hex digits make
        /// Convert.ToByte throw FormatException.
        /// </summary>
        private static Color HexToColor(string hex)
        {
            hex = hex.TrimStart('#');

            byte a = 0xFF,
                 r,
                 g,
                 b;

            if (hex.Length == 6)
            {
                r = Convert.ToByte(hex.Substring(0, 2), 16);
                g = Convert.ToByte(hex.Substring(2, 2), 16);
                b = Convert.ToByte(hex.Substring(4, 2), 16);
            }
            else if (hex.Length == 8)
            {
                // In the eight-character form the first pair is alpha, so the order is ARGB, not
                // RGBA.
                a = Convert.ToByte(hex.Substring(0, 2), 16);
                r = Convert.ToByte(hex.Substring(2, 2), 16);
                g = Convert.ToByte(hex.Substring(4, 2), 16);
                b = Convert.ToByte(hex.Substring(6, 2), 16);
            }
            else
            {
                throw new ArgumentException("Invalid hex color format. Must be 6 or 8 characters long.");
            }

            return Color.FromArgb(a, r, g, b);
        }
        /// <summary>
        /// Expects the numerator first and the denominator second, so 3 and 4 give 75. Fewer than
        /// two values, non-IConvertible inputs, a zero denominator or a failed conversion all give
        /// 0.
        /// </summary>
        public static readonly FuncMultiValueConverter<object, double> Percentual =
            new FuncMultiValueConverter<object, double>(
                values =>
                {
                    var v = values.ToArray();
                    if (v.Length < 2) return 0;

                    if (v[0] is IConvertible num && v[1] is IConvertible denom)
                    {
                        try
                        {
                            double n = Convert.ToDouble(num, CultureInfo.InvariantCulture);
                            double d = Convert.ToDouble(denom, CultureInfo.InvariantCulture);
                            if (d == 0) return 0;
                            return (n / d) * 100.0;   // sem clamp
                        }
                        catch { return 0; }
                    }
                    return 0;
                });

        /// <summary>
        /// Verde and Amarelo each get their own brush; every other CorStatus value shares the last
        /// one.
        /// </summary>
        public static readonly FuncValueConverter<CorStatus, IBrush> CorStatusBrush = new(
            status => status switch
            {
                CorStatus.Verde => Brush.Parse("#75CE27"),
                CorStatus.Amarelo => Brush.Parse("#FFC140"),
                _ => Brush.Parse("#FF575D"),
            });

        /// <summary>
        /// Passes null through; otherwise yields at most the first three sensors, lazily, so the
        /// source is only enumerated when the binding target reads the result.
        /// </summary>
        public static readonly FuncValueConverter<IEnumerable<SensoresPulverizacao>?, IEnumerable<SensoresPulverizacao>?> MaxThreeItems = new(
            items => items?.Take(3)
                );

        public static FuncValueConverter<int?, string> IntNullToStringConverter { get; } = new(num => num.HasValue ? num.Value.ToString(CultureInfo.InvariantCulture) : string.Empty);

        /// <summary>
        /// Rounds to two decimals before formatting, so 3.14159 shows as "3.14"; null gives an
        /// empty string.
        /// </summary>
        public static FuncValueConverter<float?, string> FloatNullToStringConverter { get; } = new(static num => num.HasValue ? float.Round(num.Value, 2).ToString(CultureInfo.InvariantCulture) : string.Empty);
        public static FuncValueConverter<float, string> FloatToStringConverter { get; } = new(static num => float.Round(num, 2).ToString(CultureInfo.InvariantCulture));
        /// <summary>
        /// True only for exactly zero, negative zero included; 0.0001 already returns false.
        /// </summary>
        public static FuncValueConverter<float, bool> FloatToBoolEqualConverter { get; } = new(static num => num == default);
        /// <summary>
        /// Exact inverse of FloatToBoolEqualConverter.
        /// </summary>
        public static FuncValueConverter<float, bool> FloatToBoolUnequalConverter { get; } = new(static num => num != default);

        /// <summary>
        /// Multiplying by 1000 and dividing by 10000 amounts to dividing by ten, printed with two
        /// decimals, so 12 gives "1.20 ha/h".
        /// </summary>
        public static FuncValueConverter<float?, string> HactarPorHoraConverter { get; } = new(
            num =>
            {
                if (num.HasValue)
                    return $"{((num.Value * 1000) / 10000).ToString("F2", CultureInfo.InvariantCulture)} ha/h";
                else
                    return "0 ha/h";
            });
        /// <summary>
        /// Null gives "0"; otherwise the byte's plain digits.
        /// </summary>
        public static FuncValueConverter<byte?, string> ByteToStringConverter { get; } = new(static num => num.HasValue ? $"{num}" : "0");
        /// <summary>
        /// True whenever a value is present, zero included.
        /// </summary>
        public static FuncValueConverter<float?, bool> FloatToBoolConverter { get; } = new(
            num =>
            {
                if (num != null) { return true; }
                else return false;
            });

        /// <summary>
        /// Applies the same divide-by-ten formula as HactarPorHoraConverter to the Kilometre's
        /// Value, so 25 gives "2.50 ha".
        /// </summary>
        public static FuncValueConverter<Kilometre?, string> HactarConverter { get; } = new(
            num =>
            {
                if (num is not null)
                    return $"{((num.Value.Value * 1000) / 10000).ToString("F2", CultureInfo.InvariantCulture)} ha";
                else
                    return "0 ha";
            });

        /// <summary>
        /// The int cast drops the fractional part before widening back to float, so 7.9 gives 7 and
        /// -7.9 gives -7; null gives 0.
        /// </summary>
        public static FuncValueConverter<KilometrePerHour?, float?> KilometerPerHourToFloatConverter { get; } = new(
            num =>
            {
                if (num is not null)
                    return (float)(int)num.Value.Value;
                else
                    return 0.0f;
            });

        /// <summary>
        /// Splits seconds into zero-padded hours, minutes and whole seconds; 3725.9 gives
        /// "01:02:05" because the leftover fraction is truncated. Hours of 100 or more print all
        /// their digits.
        /// </summary>
        public static FuncValueConverter<float?, string> SecondToHourToStringConverter { get; } = new(
            num =>
            {
                if (num.HasValue)
                {
                    var segundos = num.Value;
                    int horas = (int)(segundos / 3600);
                    segundos %= 3600;

                    int minutos = (int)(segundos / 60);
                    segundos %= 60;

                    int segundosInteiro = (int)segundos;

                    string h = horas < 10 ? $"0{horas}" : $"{horas}";
                    string m = minutos < 10 ? $"0{minutos}" : $"{minutos}";
                    string s = segundosInteiro < 10 ? $"0{segundosInteiro}" : $"{segundosInteiro}";

                    return $"{h}:{m}:{s}";
                }
                else
                    return "00:00:00";
            });

        /// <summary>
        /// Compares the byte with the numeric values of SensorStatus.ErroAcima and ErroAbaixo, so
        /// the result is true only for those two error states.
        /// </summary>
        public static FuncValueConverter<byte?, bool> EnumConverterByteBoolConverter { get; } = new(
            num =>
            {
                if (num is not null)
                    return num == (int)SensorStatus.ErroAcima || num == (int)SensorStatus.ErroAbaixo;
                else
                    return false;
            });
        /// <summary>
        /// Matches the name against four alarm-priority strings from StringsLiquido, each mapped to
        /// its own opaque brush; null or unmatched names get a transparent brush.
        /// </summary>
        public static FuncValueConverter<string, IBrush> PrioridadeToBackgroundConverter { get; } = new(name =>
        {
            if (name is null)
            {
                return Brushes.Transparent;
            }

            if (name == StringsLiquido.AlarmDefinitionsAltaPrioridade)
            {
                var color = HexToColor("#FF575D");
                // Brush opacity 1 leaves the parsed color exactly as HexToColor produced it.
                return new SolidColorBrush(color, 1);
            }

            if (name == StringsLiquido.AlarmDefinitionsMediaPrioridade)
            {
                var color = HexToColor("#FFEDB2");
                return new SolidColorBrush(color, 1);
            }

            if (name == StringsLiquido.AlarmDefinitionsBaixaPrioridade)
            {
                var color = HexToColor("#76FD9E");
                return new SolidColorBrush(color, 1);
            }
            if (name == StringsLiquido.AlarmDefinitionsInformativoPrioridade)
            {
                Color color = HexToColor("#2573BB");
                return new SolidColorBrush(color, 1);
            }

            return Brushes.Transparent;
        });

        /// <summary>
        /// White text for the informative priority and for names equal to
        /// StringsLiquido.AltaPrioridade, and black for any other non-null string.
        /// </summary>
        public static FuncValueConverter<string, IBrush> PrioridadeToForegroundConverter { get; } = new(name =>
        {
            if (name is null)
            {
                return Brushes.Transparent;
            }

            if (name == StringsLiquido.AlarmDefinitionsInformativoPrioridade)
            {
                return Brushes.White;
            }
            return name == StringsLiquido.AltaPrioridade ? Brushes.White : Brushes.Black;
        });

        /// <summary>
        /// Declared as a nullable bool but only ever produces true or false.
        /// </summary>
        public static FuncValueConverter<object, bool?> ObjectIsNotNull { get; } = new(static valor => valor != null);

    }
}
