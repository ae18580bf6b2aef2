/*
 * Checks valtanoComboBoxLookup's required-choice rule through ValidateChildren, what getValue
 * returns, and that F5 clicks the attached lookup button. Each test binds a fresh list from Itens.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Componentes.Tests
{
    /// <summary>
    /// Each test needs its own row type; this one is separate from the example program's Item.
    /// </summary>
    public class Item
    {
        public int ID { get; set; }
        public string Nome { get; set; }
    }

    public class ValtanoComboBoxLookupTests
    {
        /// <summary>
        /// Row 0 has ID 0, which the required check treats as no choice at all.
        /// </summary>
        private static List<Item> Itens()
        {
            return new List<Item>
            {
                new Item { ID = 0, Nome = "Nenhuma" },
                new Item { ID = 1, Nome = "São Paulo" },
                new Item { ID = 2, Nome = "Rio de Janeiro" }
            };
        }

        [Fact]
        public void EscolhaLimpaOErroEGetValueDaOID_F5ClicaOBotaoLookup()
        {
            var erro = new ErrorProvider();
            var botao = new valtanoButton();
            int cliques = 0;
            botao.Click += (s, e) => cliques++;
            var lookup = new valtanoComboBoxLookup { ErroProvider = erro, Obrigatorio = true, ButtonLookup = botao, DataSource = Itens() };
            using (var form = Tela.Colocar(lookup, botao))
            {
                // Index 2 is the row with ID 2, so getValue returns the ID and not the index.
                lookup.SelectedIndex = 2;
                form.ValidateChildren();
                Assert.Equal("", erro.GetError(lookup));
                Assert.Equal(2, lookup.getValue());

                // Exactly one click proves F5 reached the button through the combo's key handling.
                Tela.Teclar(lookup, Keys.F5);
                Assert.Equal(1, cliques);
            }
        }

        [Fact]
        public void ObrigatorioSemEscolha_CampoObrigatorioOuMensagem_IDZeroNaoConta_GetValueNulo()
        {
            var erro = new ErrorProvider();
            var lookup = new valtanoComboBoxLookup { ErroProvider = erro, Obrigatorio = true, DataSource = Itens() };
            using (var form = Tela.Colocar(lookup))
            {
                // With no row chosen, getValue gives null, and the default message is shown
                // because Mensagem has not been set yet.
                lookup.SelectedIndex = -1;
                form.ValidateChildren();
                Assert.Equal("Campo Obrigatório.", erro.GetError(lookup));
                Assert.Null(lookup.getValue());

                // Choosing the ID 0 row still fails; once Mensagem is set, its text replaces the
                // default message.
                lookup.SelectedIndex = 0;
                lookup.Mensagem = "Escolha a cidade.";
                form.ValidateChildren();
                Assert.Equal("Escolha a cidade.", erro.GetError(lookup));
            }
        }
    }
}
