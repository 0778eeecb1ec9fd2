/*
 * Tests that drive the credit, collection and payment screens end to end through nested modal
 * dialogs. Each level is opened by calling a private handler inside Cfdi.Dialogos, which hands the
 * new window to a responder and returns the messages shown as a list; tests compare that list with
 * the expected text. Helpers build credit notes in SQL (NotasACredito) or sell at the till
 * (VentaEnCaja), open Cobranza for client 1 (EnCobranza), and capture the global collection view
 * (Global). Effects are checked in cajacomplemento, cobranza, pagos, compras and pagoscfdi, with
 * Fila flattening a row to text. Stamped and cancelled payment receipts are checked in the stored
 * XML and the SOAP answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace TeldaLor.Tests
{
    /// <summary>
    /// Credit sales and their collection (formCajaOtros → Cobranza: by note and global), payment
    /// receipts (CFDI with the payments complement, stamped and cancelled at the local PAC) and
    /// supplier payments (formCajaOtros → Pagos).
    /// </summary>
    public class CobranzaTests
    {
        public CobranzaTests()
        {
            // Every test begins from Cfdi.Inicia(false), before any form or SQL is used.
            Cfdi.Inicia(false);
        }

        [Fact]
        public void VentaACreditoEnCajaSeAbonaPorNotaHastaLiquidarla()
        {
            // Two units of EXE01 on credit with 100 down give a total of 900 (2 × 450) and 100
            // collected. The only message is the save notice for sale 1.
            List<string> venta = VentaEnCaja(new[] { "EXE01", "2" }, "1", "100");
            Assert.Equal(new[] { "La venta 1 se guardo correctamente" }, venta);
            Assert.Equal("CREDITO|900|100", Fila("SELECT formapago, total, cobrado FROM cajacomplemento WHERE folio=1"));

            List<string> saldos = new List<string>();
            // Paying by note: the balance starts at 800 (900 − 100). The payment of 300 leaves 500
            // and the payment of 500 leaves 0.
            EnCobranza(filtro => Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_por_nota_Click", null, EventArgs.Empty), nota =>
            {
                saldos.Add(Apoyo.Campo<TextBox>(nota, "t_saldo").Text);
                foreach (string abono in new[] { "300", "500" })
                {
                    // Each payment opens its own entry dialog, which is filled and accepted inside
                    // the responder before the note's balance is read again.
                    Cfdi.Dialogos(() => Apoyo.Llama(nota, "b_agregar_Click", null, EventArgs.Empty), ab =>
                    {
                        Apoyo.Campo<TextBox>(ab, "t_abono").Text = abono;
                        Apoyo.Llama(ab, "b_aceptar_Click", null, EventArgs.Empty);
                    });
                    saldos.Add(Apoyo.Campo<TextBox>(nota, "t_saldo").Text);
                }
            }));

            Assert.Equal(new[] { "800.00", "500.00", "0.00" }, saldos);
            Assert.Equal("900|900", Fila("SELECT total, cobrado FROM cajacomplemento WHERE folio=1"));
            // The cobranza rows are the down payment from the till followed by the two payments,
            // in Id order: 100, 300, 500.
            Assert.Equal("100|300|500", string.Join("|", Apoyo.Sql("SELECT importe FROM cobranza WHERE folio=1 ORDER BY Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void AbonoGlobalSeRepartePorNotasYLasLiquidadasSalenDelSaldo()
        {
            // Starting debt is 700: note 1 owes 500 and note 2 owes 200 (300 − 100).
            NotasACredito();
            string[] global = null, despues = null, liquidado = null;
            EnCobranza(filtro =>
            {
                // A global payment of 600 goes to the notes in order. Note 1 takes 500, note 2
                // takes the remaining 100, and a balance of 100 is left.
                global = Global(filtro, f => Cfdi.Dialogos(() => Apoyo.Llama(f, "b_abono_saldo_Click", null, EventArgs.Empty), ab =>
                {
                    Apoyo.Campo<TextBox>(ab, "t_abono").Text = "600";
                    Apoyo.Llama(ab, "b_aceptar_Click", null, EventArgs.Empty);
                }));
                // Reopened, only note 2 is listed, because note 1 is paid off. Paying everything
                // applies its 100 and the balance falls to 0.
                despues = Global(filtro, f => Apoyo.Llama(f, "b_pagar_todo_Click", null, EventArgs.Empty));
                // A third view with no action must list no notes and show only zeros.
                liquidado = Global(filtro, f => { });
            });

            Assert.Equal(new[] { "1:500.00", "2:100.00", "700.00", "600.00", "100.00" }, global);
            Assert.Equal(new[] { "2:100.00", "100.00", "100.00", "0.00" }, despues);
            Assert.Equal(new[] { "0.00", "0.00", "0.00" }, liquidado);
            Assert.Equal("500|500", Fila("SELECT total, cobrado FROM cajacomplemento WHERE folio=1"));
            Assert.Equal("300|300", Fila("SELECT total, cobrado FROM cajacomplemento WHERE folio=2"));
            // Note 2's first 100 came from the seed rows, not from cobranza, so only the 500, 100
            // and 100 from the global views appear.
            Assert.Equal("500|100|100", string.Join("|", Apoyo.Sql("SELECT importe FROM cobranza ORDER BY Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void AbonoMayorQueElSaldoSeRechaza()
        {
            NotasACredito();
            string[] global = null;
            List<string> rechazo = null;
            // A payment of 700.01 is 0.01 over the 700 debt. It must be refused with one message,
            // leaving the notes without payments and the balance at 700.
            EnCobranza(filtro => global = Global(filtro, f => rechazo = Cfdi.Dialogos(() => Apoyo.Llama(f, "b_abono_saldo_Click", null, EventArgs.Empty), ab =>
            {
                Apoyo.Campo<TextBox>(ab, "t_abono").Text = "700.01";
                Apoyo.Llama(ab, "b_aceptar_Click", null, EventArgs.Empty);
            })));
            // At the till, one unit (450) is offered 450.01 first, which is refused, and then 450,
            // which is accepted. The sale takes folio 3 because 1 and 2 exist.
            List<string> caja = VentaEnCaja(new[] { "EXE01", "1" }, "1", "450.01", "450");

            Assert.Equal(new[] { "La cantidad de abono no puede ser mayor a la del saldo actual" }, rechazo);
            Assert.Equal(new[] { "1:", "2:", "700.00", "0.00", "700.00" }, global);
            Assert.Equal(new[] { "El abono no puede ser mayor que el total a pagar.", "La venta 3 se guardo correctamente" }, caja);
            // The only cobranza row is the till's down payment; the refused global payment changed
            // neither note.
            Assert.Equal("3|450", Fila("SELECT folio, importe FROM cobranza"));
            Assert.Equal("0|100", Fila("SELECT (SELECT cobrado FROM cajacomplemento WHERE folio=1), (SELECT cobrado FROM cajacomplemento WHERE folio=2)"));
        }

        [Fact]
        public void CfdiDePagoDeUnaFacturaTimbradaSeImprimeYSeCancelaEnElPac()
        {
            // Creates and seals an invoice; the UUID of its TimbreFiscalDigital becomes the
            // related document expected in the payment.
            Cfdi.NuevaFactura("1", true, va => Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));
            string factura = Cfdi.Atributo(Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM facturasventa WHERE folio='A1'")), "TimbreFiscalDigital", "UUID");
            List<string> sello = null, cancelacion = null;
            string visor = null, saldoinsoluto = null;
            EnCobranza(filtro => Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_cfdi_pagos_Click", null, EventArgs.Empty), pagos =>
            {
                Cfdi.Dialogos(() => Apoyo.Llama(pagos, "b_nueva_compra_Click", null, EventArgs.Empty), datos =>
                {
                    Apoyo.Campo<TextBox>(datos, "t_clave").Text = "1";
                    Apoyo.Llama(datos, "BuscarCliente");
                    // Choosing entry 2 of the payment-form list shows up as FormaDePagoP "03" in
                    // the stamped XML.
                    Apoyo.Campo<TextBox>(datos, "t_monto").Text = "10000.00";
                    Apoyo.Campo<ComboBox>(datos, "cb_formapago").SelectedIndex = 2;
                    Cfdi.Dialogos(() => Apoyo.Llama(datos, "b_agregar_Click", null, EventArgs.Empty), ag =>
                    {
                        Apoyo.Campo<TextBox>(ag, "t_foliofactura").Text = "1";
                        Apoyo.Campo<TextBox>(ag, "t_facturaserie").Text = "A";
                        Apoyo.Llama(ag, "b_buscar_Click", null, EventArgs.Empty);
                        Apoyo.Campo<TextBox>(ag, "t_importe").Text = "10000.00";
                        // The remaining balance is recalculated from the previous balance minus
                        // the amount paid: 36150 − 10000 = 26150.
                        Apoyo.Llama(ag, "calculaimpsaldoinsoluto");
                        saldoinsoluto = Apoyo.Campo<TextBox>(ag, "t_saldoinsoluto").Text;
                        Apoyo.Llama(ag, "b_aceptar_Click", null, EventArgs.Empty);
                    });
                    // The last message of sealing must carry the new UUID, which is then compared
                    // with the stored XML.
                    sello = Cfdi.Dialogos(() => Apoyo.Llama(datos, "b_sellar_Click", null, EventArgs.Empty));
                    // Printing opens a viewer dialog; Cfdi.Reporte takes its text so the UUID and
                    // amount can be looked for.
                    Cfdi.Dialogos(() => Apoyo.Llama(datos, "b_imprimir_Click", null, EventArgs.Empty), d => visor = Cfdi.Reporte(d));
                    Apoyo.Llama(datos, "b_salir_Click", null, EventArgs.Empty);
                });
                Apoyo.Campo<TabControl>(pagos, "TabPrincipal").SelectedIndex = 2;
                // Cancellation is made from the third tab of the payments window, and its last
                // message must confirm it.
                cancelacion = Cfdi.Dialogos(() => Apoyo.Llama(pagos, "b_cancelar_Click", null, EventArgs.Empty));
            }));

            XmlDocument pago = Cfdi.Xml((string)Apoyo.Valor("SELECT facturaxml FROM pagoscfdi WHERE folio='A1'"));
            string uuid = Cfdi.Atributo(pago, "TimbreFiscalDigital", "UUID");
            Assert.Equal("El cfdi de pago fue sellado y timbrado.\nFolio fiscal: " + uuid, sello.Last());
            Assert.Equal("26150.00", saldoinsoluto);
            Assert.Equal("1|36150|10000", Fila("SELECT numparcialidad, impsaldoant, importe FROM pagosdocumentorelacionado WHERE folio='A1'"));
            // A payment receipt must be type P with Total 0 and currency XXX; the amounts live in
            // the Pago and DoctoRelacionado nodes.
            Assert.Equal("P|0|XXX", string.Join("|", new[] { "TipoDeComprobante", "Total", "Moneda" }.Select(a => pago.DocumentElement.GetAttribute(a))));
            Assert.Equal("10000.00|03", Cfdi.Atributo(pago, "Pago", "Monto") + "|" + Cfdi.Atributo(pago, "Pago", "FormaDePagoP"));
            Assert.Equal(new[] { factura, "1", "36150.00", "10000.00", "26150.00" },
                new[] { "IdDocumento", "NumParcialidad", "ImpSaldoAnt", "ImpPagado", "ImpSaldoInsoluto" }.Select(a => Cfdi.Atributo(pago, "DoctoRelacionado", a)));
            Assert.Contains("FolioFiscalSAT = " + uuid, visor);
            Assert.Contains("Monto = 10000.00", visor);

            Assert.Equal("El cfdi de pago fué cancelada con éxito.", cancelacion.Last());
            Assert.Equal("True|True", Fila("SELECT cancelada, cfdi FROM pagoscfdi WHERE folio='A1'"));
            // The stored SOAP answer must report status 201 for this receipt's UUID.
            Assert.Contains("<s0:EstatusUUID>201</s0:EstatusUUID><s0:UUID>" + uuid, (string)Apoyo.Valor("SELECT soapcancelado FROM pagoscfdi WHERE folio='A1'"));
        }

        [Fact]
        public void SegundaParcialidadParteDelSaldoInsolutoDeLaPrimera()
        {
            Cfdi.NuevaFactura("1", true, va => Cfdi.Dialogos(() => Apoyo.Llama(va, "b_sellar_Click", null, EventArgs.Empty)));
            // A first partial payment of 10000 against the 36150 balance is written by hand, as
            // stamped and not cancelled.
            function.ejecuta("INSERT INTO pagoscfdi (folio, fecha, clave, monto, factura, numparcialidad, cfdi, cancelada) VALUES ('A1', '" + Globales.mp_fecha + "', 1, 10000, 'A1', 1, True, False)");
            function.ejecuta("INSERT INTO pagosdocumentorelacionado (folio, foliodr, iddocumento, numparcialidad, importe, impsaldoant, metododepagodr, monedadr) VALUES ('A1', 'A1', 'X', 1, 10000, 36150, 'PPD', 'MXN')");
            // With empresa.recibo at 1, the receipt built here is read back below as folio A2.
            function.ejecuta("UPDATE empresa SET recibo=1");
            string[] sugerido = null;
            EnCobranza(filtro => Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_cfdi_pagos_Click", null, EventArgs.Empty), pagos =>
                Cfdi.Dialogos(() => Apoyo.Llama(pagos, "b_nueva_compra_Click", null, EventArgs.Empty), datos =>
                {
                    Apoyo.Campo<TextBox>(datos, "t_clave").Text = "1";
                    Apoyo.Llama(datos, "BuscarCliente");
                    Cfdi.Dialogos(() => Apoyo.Llama(datos, "b_agregar_Click", null, EventArgs.Empty), ag =>
                    {
                        Apoyo.Campo<TextBox>(ag, "t_foliofactura").Text = "1";
                        Apoyo.Campo<TextBox>(ag, "t_facturaserie").Text = "A";
                        Apoyo.Llama(ag, "b_buscar_Click", null, EventArgs.Empty);
                        // Searching invoice A1 must propose partial payment 2, a previous balance
                        // of 26150 (36150 − 10000) and a payment equal to that whole balance.
                        sugerido = new[] { "t_parcialidad", "t_saldoanterior", "t_importe" }.Select(t => Apoyo.Campo<TextBox>(ag, t).Text).ToArray();
                        Apoyo.Llama(ag, "b_aceptar_Click", null, EventArgs.Empty);
                    });
                    Apoyo.Llama(datos, "b_salir_Click", null, EventArgs.Empty);
                })));

            Assert.Equal(new[] { "2", "26150.00", "26150.00" }, sugerido);
            Assert.Equal("2|26150|26150|PPD", Fila("SELECT numparcialidad, impsaldoant, importe, metododepagodr FROM pagosdocumentorelacionado WHERE folio='A2'"));
        }

        [Fact]
        public void CompraACreditoSePagaAlProveedorEnDosPagos()
        {
            function.ejecuta("INSERT INTO proveedores (clave, nombre) VALUES (1, 'DISTRIBUIDORA DE EQUIPO')");
            // Purchase 5 is on credit (condicion 1) for 1160 with IVA, with nothing paid yet.
            function.ejecuta("INSERT INTO compras (folio, fecha, referencia, clave, subtotalsiniva, subtotalconiva, condicion, abono) VALUES (5, '" + Globales.mp_fecha + "', 'F-881', 1, 0, 1160, 1, 0)");
            List<string> saldos = new List<string>();
            int pendientes = -1;
            formCajaOtros otros = new formCajaOtros();
            otros.Show();
            Cfdi.Dialogos(() => Apoyo.Llama(otros, "b_pagos_Click", null, EventArgs.Empty), filtro =>
            {
                // Each payment reopens the supplier's list from the filter, so every pass reads
                // the balance fresh: 660 after 500, then 0 after 660.
                foreach (string pago in new[] { "500", "660" })
                    Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_aceptar_Click", null, EventArgs.Empty), lista =>
                    {
                        Cfdi.Dialogos(() => Apoyo.Llama(lista, "b_agregar_Click", null, EventArgs.Empty), ab =>
                        {
                            Apoyo.Campo<TextBox>(ab, "t_abono").Text = pago;
                            Apoyo.Llama(ab, "b_aceptar_Click", null, EventArgs.Empty);
                        });
                        saldos.Add(Apoyo.Campo<TextBox>(lista, "t_saldo").Text);
                    });
                // A third opening only counts the folios still offered; a fully paid purchase must
                // no longer be listed.
                Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_aceptar_Click", null, EventArgs.Empty), lista => pendientes = Apoyo.Campo<ComboBox>(lista, "cb_folios").Items.Count);
            });
            otros.Close();

            Assert.Equal(new[] { "660.00", "0.00" }, saldos);
            Assert.Equal(0, pendientes);
            // The purchase's abono accumulates both payments to 1160, and pagos keeps one row for
            // each.
            Assert.Equal(1160.0, Convert.ToDouble(Apoyo.Valor("SELECT abono FROM compras WHERE folio=5")));
            Assert.Equal("500|660", string.Join("|", Apoyo.Sql("SELECT importe FROM pagos WHERE folio=5 AND clave=1 ORDER BY Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        /// <summary>
        /// Sells the line at the till (formCaja → cobro) on credit to the client, offering each
        /// down-payment until one is taken; returns the messages shown.
        /// </summary>
        static List<string> VentaEnCaja(string[] linea, string cliente, params string[] abonos)
        {
            formCaja caja = new formCaja();
            caja.Show();
            caja.t_codigo.Text = linea[0];
            caja.t_cantidad.Text = linea[1];
            // Messages raised while entering the line come first in the returned list.
            List<string> avisos = Cfdi.Dialogos(() => caja.t_cantidad_enter());
            List<string> mensajes = Cfdi.Dialogos(() => Apoyo.Llama(caja, "b_imprimir_Click", null, EventArgs.Empty), cobro =>
            {
                // Credit payment, then leaving the client key field, which loads client 1 before
                // any down payment is tried.
                Apoyo.Campo<ComboBox>(cobro, "cb_formapago").SelectedItem = "CREDITO";
                Apoyo.Campo<TextBox>(cobro, "t_clave").Text = cliente;
                Apoyo.Llama(cobro, "t_clave_Leave", null, EventArgs.Empty);
                foreach (string abono in abonos)
                {
                    Apoyo.Campo<TextBox>(cobro, "t_abono").Text = abono;
                    // Each accept returns the messages it raised. A refusal shows one and the loop
                    // tries the next amount; an accept with no message ends the loop.
                    List<string> aviso = Cfdi.Dialogos(() => Apoyo.Llama(cobro, "b_aceptar_Click", null, EventArgs.Empty));
                    avisos.AddRange(aviso);
                    if (aviso.Count == 0)
                        break;
                }
            });
            caja.Close();
            // The order is: line messages, refused down-payment messages, then those shown once
            // the sale is saved.
            return avisos.Concat(mensajes).ToList();
        }

        /// <summary>
        /// Two credit notes of client 1: folio 1 for 500.00 unpaid and folio 2 for 300.00 with 100.00 paid.
        /// </summary>
        static void NotasACredito()
        {
            foreach (string[] n in new[] { new[] { "1", "500", "0" }, new[] { "2", "300", "100" } })
            {
                // Each note is a one-unit EXE01 line whose price is the total. The same amount is
                // the complement's total, with cobrado and abono set to the amount already paid.
                function.ejecuta("INSERT INTO caja (folio, serie, codigo, cantidad, precio, fecha, caja, turno) VALUES (" + n[0] + ", '', 'EXE01', 1, " + n[1] + ", '" + Globales.mp_fecha + "', 1, 1)");
                function.ejecuta("INSERT INTO cajacomplemento (folio, serie, clave, efectivo, formapago, total, cobrado, abono) VALUES (" + n[0] + ", '', 1, 0, 'CREDITO', " + n[1] + ", " + n[2] + ", " + n[2] + ")");
            }
        }

        /// <summary>
        /// Opens Cobranza from the till's Otros with client 1 chosen, for trabajo.
        /// </summary>
        static void EnCobranza(Action<Form> trabajo)
        {
            formCajaOtros otros = new formCajaOtros();
            otros.Show();
            // Client 1 is expected to be chosen when Cobranza opens. trabajo receives the filter
            // window and can open the other views from it.
            Cfdi.Dialogos(() => Apoyo.Llama(otros, "b_cobranza_Click", null, EventArgs.Empty), trabajo);
            otros.Close();
        }

        /// <summary>
        /// Opens the global collection of the client, runs accion and accepts: gives each listed note
        /// (folio:abono) and then the debt, the payments and the balance shown before accepting.
        /// </summary>
        static string[] Global(Form filtro, Action<Form> accion)
        {
            string[] vista = null;
            Cfdi.Dialogos(() => Apoyo.Llama(filtro, "b_global_Click", null, EventArgs.Empty), f =>
            {
                // The view is read after accion, so it shows the state that accion left, before
                // accepting.
                accion(f);
                DataGridView g = Apoyo.Campo<DataGridView>(f, "dgv_folios");
                // Each grid row becomes "folio:abono", followed by the debt, the total of payments
                // and the balance text.
                vista = g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["folio"].Value + ":" + r.Cells["abono"].Value)
                    .Concat(new[] { "t_adeudo", "t_total_abonos", "t_saldo" }.Select(t => Apoyo.Campo<TextBox>(f, t).Text)).ToArray();
                // Accept is only pressed while enabled, and any messages it raises are answered by
                // Cfdi.Dialogos.
                if (Apoyo.Campo<Button>(f, "b_aceptar").Enabled)
                    Cfdi.Dialogos(() => Apoyo.Llama(f, "b_aceptar_Click", null, EventArgs.Empty));
            });
            return vista;
        }

        static string Fila(string sql)
        {
            // Only the first row is used. Values are joined with "|" through ToString, so 900.0
            // reads "900" and booleans read "True".
            return string.Join("|", Apoyo.Sql(sql).Rows[0].ItemArray.Select(v => v.ToString()));
        }
    }
}
