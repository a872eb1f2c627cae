/*
 * Calls Form1's answer checks, status naming and four request builders directly by reflection,
 * with no network. Answers are given as line arrays, as if CRLF text were split on '\n'. Each line
 * keeps its trailing '\r', and the last line is empty. Each request is checked only for its first
 * ten bytes.
 */
using System;
using Xunit;

namespace DorroVio.Tests {
    /// <summary>
    /// The rules that search, read, apply and restore rest on: how answers are judged, how status
    /// words are shown and where the MAC goes in each request.
    /// </summary>
    public class ProtocolRulesTests {
        [Fact]
        public void ValidateAndValidateRestoreJudgeTheAnswersLinesAndErrorCodes() {
            // An MA line with six placeholder bytes and a PW line; a header followed by nothing
            // but the empty last line counts as success.
            String[] header = { "MA......\r", "PW \r" };
            String[][] codes = {
                new[] { "LI", "IP local inválido" }, new[] { "SM", "Máscara de sub-rede inválida" },
                new[] { "GW", "Gateway padrão inválido" }, new[] { "DS", "Servidor DNS inválido" },
                new[] { "LP", "Porta local inválida" }, new[] { "RH", "IP remoto inválido" },
                new[] { "RP", "Porta remota inválida" }
            };
            using(Form1 form = new Form1()) {
                foreach(String[] validator in new[] { new[] { "Validate", "Configurações aplicadas" }, new[] { "ValidateRestore", "Indicador restaurado para as condições de fábrica" } }) {
                    // The cast passes the array as one argument; a bare String[] would be taken as
                    // the whole params array and spread into three arguments.
                    Assert.Equal(validator[1], FormTests.Call(form, validator[0], (object)new[] { header[0], header[1], "" }));
                    foreach(String[] code in codes) {
                        // Both validators map each ERINVALIDPARAM key to the same message for its
                        // field.
                        Assert.Equal(code[1], FormTests.Call(form, validator[0], (object)new[] { header[0], header[1], "ERINVALIDPARAM:" + code[0] + "\r", "" }));
                    }
                    // Any other error line is shown after a fixed prefix, still carrying its '\r'.
                    Assert.Equal("Código de erro: ERBUSY\r", FormTests.Call(form, validator[0], (object)new[] { header[0], header[1], "ERBUSY\r", "" }));
                    // Ordinary data lines such as MC and ST give an empty string, which is neither
                    // the success nor an error message.
                    Assert.Equal("", FormTests.Call(form, validator[0], (object)new[] { header[0], header[1], "MC70:53:3F:00:00:01\r", "STOPEN\r", "" }));
                }
            }
        }
        [Fact]
        public void GetStatusNamesEachStatusWord() {
            using(Form1 form = new Form1()) {
                String[][] words = {
                    new[] { "BOOT", "Erro:BOOT" }, new[] { "OPEN", "TCP" }, new[] { "CONNECT", "TCP" },
                    new[] { "UPGRADE", "Alocando IP" }, new[] { "ATMODE", "Erro:ATMODE" }, new[] { "UDP", "UDP" },
                    new[] { "SLEEP", "" }
                };
                foreach(String[] word in words) {
                    // OPEN and CONNECT both show as TCP, and an unlisted word such as SLEEP gives
                    // an empty string.
                    Assert.Equal(word[1], FormTests.Call(form, "GetStatus", word[0]));
                }
            }
        }
        [Fact]
        public void EachRequestCarriesTheMacInBytesTwoToSevenAndRefusesAMacThatIsNotHex() {
            // The nine settings in the same order the other tests use.
            String[] configurations = { "0", "192.168.0.10", "255.255.255.0", "192.168.0.1", "8.8.8.8", "1", "5000", "192.168.0.2", "5000" };
            using(Form1 form = new Form1()) {
                byte[][] requests = {
                    (byte[])FormTests.Call(form, "BuildSearchMessage", "70:53:3F:0B:C4:FE"),
                    (byte[])FormTests.Call(form, "BuildInfoMessage", "70:53:3F:0B:C4:FE"),
                    (byte[])FormTests.Call(form, "BuildConfigMessage", "70:53:3F:0B:C4:FE", configurations),
                    (byte[])FormTests.Call(form, "BuildRestoreMessage", "70:53:3F:0B:C4:FE")
                };
                foreach(byte[] request in requests) {
                    Assert.Equal(new byte[] { (byte)'M', (byte)'A', 0x70, 0x53, 0x3F, 0x0B, 0xC4, 0xFE, (byte)'\r', (byte)'\n' }, new ArraySegment<byte>(request, 0, 10));
                }
                // "XY" is not hex, so each builder throws before building a request.
                Assert.Throws<FormatException>(() => FormTests.Call(form, "BuildSearchMessage", "70:53:3F:0B:C4:XY"));
                Assert.Throws<FormatException>(() => FormTests.Call(form, "BuildInfoMessage", "70:53:3F:0B:C4:XY"));
                Assert.Throws<FormatException>(() => FormTests.Call(form, "BuildConfigMessage", "70:53:3F:0B:C4:XY", configurations));
                Assert.Throws<FormatException>(() => FormTests.Call(form, "BuildRestoreMessage", "70:53:3F:0B:C4:XY"));
            }
        }
    }
}
