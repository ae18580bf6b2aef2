/*
 * Builds a demo window that puts one of each Componentes control on a Form, one row per control,
 * and gives every validating control the same ErrorProvider. The linha lambda shares the y cursor
 * with Main, so rows stack in the order they are added. The closing button reads each control's
 * value back through Ler, so one read that throws still lets the other reads print.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Componentes;
using Componentes.devexpress;

namespace Exemplo
{
    /// <summary>
    /// Row type for the lookup's DataSource: getValue gives the ID of the chosen row, and Nome is
    /// the text shown.
    /// </summary>
    public class Item
    {
        public int ID { get; set; }
        public string Nome { get; set; }
    }

    /// <summary>
    /// Does a host form's part: one of each control of Componentes, one ErrorProvider handed to
    /// them, and a button that shows what the host reads back.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // AutoScroll keeps the lower rows reachable, since the five hour editors push the
            // stack past the form's height.
            var form = new Form { Text = "Componentes - Exemplo", Width = 480, Height = 600, AutoScroll = true };
            var erro = new ErrorProvider();
            // Top of the next row; the linha lambda captures it and moves it down after each row.
            int y = 12;
            // Lays out one row. The label sits at x 12 and the controls start at x 220, placed
            // left to right with a 6-pixel gap. A 100-wide control therefore puts the next one at
            // 326, and the next row starts 30 pixels lower.
            Action<string, Control[]> linha = (rotulo, controles) =>
            {
                // The 3-pixel drop lines the label's text up with the text inside the control
                // beside it.
                form.Controls.Add(new Label { Text = rotulo, Left = 12, Top = y + 3, Width = 200 });
                int x = 220;
                foreach (Control controle in controles)
                {
                    controle.Left = x;
                    controle.Top = y;
                    form.Controls.Add(controle);
                    x += controle.Width + 6;
                }
                y += 30;
            };

            // Obrigatorio makes an empty CPF an error when the field is left, not just a wrong
            // one.
            var cpf = new valtanoCPF { ErroProvider = erro, Obrigatorio = true };
            linha("CPF (obrigatório)", new Control[] { cpf });
            linha("CNPJ", new Control[] { new valtanoCNPJ { ErroProvider = erro } });
            // MessageErrorProvider is the text shown for a date that cannot exist, such as 31/02.
            var data = new valtanoDate { ErroProvider = erro, MessageErrorProvider = "Data inválida." };
            linha("Data", new Control[] { data });
            // These three boxes differ only in TipoFormatacao; in the tests 1234,5 shows as R$
            // 1.234,50 and 15 with one place as 15,0%.
            var moeda = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Moeda, CasaDecimal = 2 };
            linha("Valor (Moeda)", new Control[] { moeda });
            var porcentagem = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Porcentagem, CasaDecimal = 2 };
            linha("Taxa (Porcentagem)", new Control[] { porcentagem });
            var numero = new valtanoTextBoxDecimal { ErroProvider = erro, TipoFormatacao = TipoFormatacaoType.Numero, CasaDecimal = 2 };
            linha("Peso (Numero)", new Control[] { numero });
            var inteiro = new valtanoTextBoxInt { ErroProvider = erro };
            linha("Quantidade", new Control[] { inteiro });
            var check = new valtanoCheck { Text = "Ativo" };
            linha("Situação", new Control[] { check });

            var botaoLookup = new valtanoButton();
            // Pressing F5 in the combo clicks ButtonLookup, so the button's Click handler serves
            // both the mouse and the key.
            var lookup = new valtanoComboBoxLookup { ErroProvider = erro, Obrigatorio = true, ButtonLookup = botaoLookup };
            lookup.DataSource = new List<Item>
            {
                new Item { ID = 1, Nome = "São Paulo" },
                new Item { ID = 2, Nome = "Rio de Janeiro" },
                new Item { ID = 3, Nome = "Belo Horizonte" }
            };
            // Stands in for the host's search window.
            botaoLookup.Click += (s, e) => MessageBox.Show("Pesquisa: " + lookup.Text, "Lookup");
            linha("Cidade (F5 pesquisa)", new Control[] { lookup, botaoLookup });
            // Binding a DataSource selects the first row. Resetting the index on Load, once the
            // form's binding is in place, makes the lookup start empty, so Obrigatorio flags it
            // until a city is chosen.
            form.Load += (s, e) => lookup.SelectedIndex = -1;

            var devData = new valtano_DevData();
            linha("Data (suite)", new Control[] { devData, new valtano_DevButton() });
            var horas = new List<valtanoEditHora>();
            // Adds one editor per LayoutsHorario value, so a new layout gets its own row with no
            // change here.
            foreach (LayoutsHorario layout in Enum.GetValues(typeof(LayoutsHorario)))
            {
                var hora = new valtanoEditHora { Layout = layout };
                horas.Add(hora);
                linha("Hora (" + layout + ")", new Control[] { hora });
            }

            var ler = new Button { Text = "Ler valores", Width = 120 };
            ler.Click += (s, e) =>
            {
                var texto = new StringBuilder();
                // Each read goes through Ler, so an empty or invalid field shows the exception's
                // message instead of ending the handler.
                texto.AppendLine("toDate(): " + Ler(() => data.toDate()));
                texto.AppendLine("toDecimal() Moeda: " + Ler(() => moeda.toDecimal()));
                texto.AppendLine("toDecimal() Porcentagem: " + Ler(() => porcentagem.toDecimal()));
                texto.AppendLine("toDecimal() Numero: " + Ler(() => numero.toDecimal()));
                texto.AppendLine("toInt(): " + Ler(() => inteiro.toInt()));
                texto.AppendLine("toByte(): " + Ler(() => check.toByte()));
                texto.AppendLine("getValue(): " + Ler(() => lookup.getValue()));
                texto.AppendLine("Data: " + Ler(() => devData.Data));
                foreach (valtanoEditHora hora in horas)
                    texto.AppendLine("EditValue " + hora.Layout + ": " + Ler(() => hora.EditValue));
                MessageBox.Show(texto.ToString(), "Valores lidos");
            };
            // The empty caption still advances x to 220, which lines the button up with the
            // controls above it.
            linha("", new Control[] { ler });

            // Blocks on the message loop until the form closes.
            Application.Run(form);
        }

        /// <summary>
        /// What a read method gives, or the message of what it throws.
        /// </summary>
        static string Ler(Func<object> leitura)
        {
            // Any exception becomes its message and a null result becomes "null", so the caller
            // always gets a line of text.
            try
            {
                object valor = leitura();
                return valor == null ? "null" : valor.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
