using System;
using System.Data;
using ConvertToLettres;
using VariablesGlobales;
using Xunit;

namespace MILELIN.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void DossierOpenedFillsSignaletiqueFromDossierAndSystemFile()
        {
            using (new Dossier())
            {
                Globales.Signaletique sign = Globales.dbFAEG.Signaletique;
                Assert.Equal("1.98", sign.SignVersion);
                Assert.Equal(4, sign.SignPeriode.Length);
                Assert.StartsWith("01/01/" + sign.SignPeriode, sign.SignStartEx);
                Assert.Equal(Globales.dbSys.Get_DatasetScalar("select diocnamefr from dioceses where diocid = " + sign.SignDiocSocId), sign.SignFabrDioc);
                Assert.Equal(Globales.dbSys.Get_DatasetScalar("select provnamefr from provinces where provid = " + sign.SignProvSocId), sign.SignFabrProv);
                Assert.NotEqual("", sign.SignFabrDioc);
                Assert.Equal("FR", Globales.dbDat.Get_Pref(1));
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void GlobalesHelpersRunTheirJetSql()
        {
            using (var d = new Dossier())
            {
                string year = Globales.dbFAEG.Signaletique.SignPeriode;
                // year(exerstart) = ? with the year as text
                Assert.Equal(1, Globales.Get_Exercice_Statut(year));
                Assert.True(Globales.IsExercice_UpDatable(year));
                d.Exec("insert into budgets_items (budgdatecrea, budgperiode, budgstatut, budgstatutdef) values ('" + DateTime.Now + "', '" + year + "', 2, True)");
                Assert.Equal(2, Globales.Get_Budget_Statut(year));
                // a yes/no column reads back as a Boolean
                Assert.True(Convert.ToBoolean(Globales.dbFAEG.Get_Dataset("select budgstatutdef from budgets_items").Tables[0].Rows[0][0]));

                // document numbers and last date: max() over text and dates written as dd/MM/yyyy
                Assert.Equal(year + "/000001", Globales.dbFAEG.Get_NewEntryDocNum(0));
                d.Exec("insert into diaries (diarycode, diarytype, diaryamount) values ('BQ1', 3, 0)");
                long diary = Globales.dbFAEG.Get_LastID("diaries", "diaryid");
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrdiaid, entrttc, entrdeleted) values (1, '" + year + "/000007', '" + year + "', '15/03/" + year + "', " + diary + ", 100.5, 0)");
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrdiaid, entrttc, entrdeleted) values (1, '" + year + "/000002', '" + year + "', '02/11/" + year + "', " + diary + ", -20, 0)");
                d.Exec("insert into entries_items (entrtype, entrdocnum, entrperiod, entrdate, entrdiaid, entrttc, entrdeleted) values (1, '2000/000009', '2000', '02/12/2000', " + diary + ", 1000, 0)");
                Assert.Equal(year + "/000008", Globales.dbFAEG.Get_NewEntryDocNum(0));
                Assert.Equal("02/11/" + year, Globales.dbFAEG.Get_LastEntryDate(1, year));

                // format(entrdate,"YYYY") = ? : only this year's entries make the balance
                Globales.Set_Diaries_Solde_OnDate(year);
                Assert.Equal(80.5, Globales.dbFAEG.Get_DatasetScalarToDouble("select diaryamount from diaries where diaryid = " + diary));

                // iif with two arguments, & concatenation
                DataTable negatives = Globales.dbFAEG.Get_Dataset("select iif(entrttc < 0, -entrttc) as neg from entries_items order by entrdocnum").Tables[0];
                Assert.Equal(DBNull.Value, negatives.Rows[0]["neg"]);
                Assert.Equal(20.0, Convert.ToDouble(negatives.Rows[1]["neg"]));
                Assert.Equal("x - " + year, Globales.dbFAEG.Get_DatasetScalar("select 'x' & ' - ' & entrperiod from entries_items where entrttc = -20"));

                // delete * from
                d.Exec("delete * from entries_items where entrperiod = '2000'");
                Assert.Equal(2, Globales.dbFAEG.Get_DatasetScalarToLong("select count(*) from entries_items"));
                Assert.Empty(TestSupport.Messages);
            }
        }

        [Fact]
        public void AmountInWordsFrenchAndDutch()
        {
            TestSupport.SetCulture();
            var words = new AmountToLettres();
            Assert.Equal("Mille deux cent trente-quatre euros et cinquante centimes", words.Get_AmountToLettresFR("EUR", 1234.5, "###,###,##0.00", 0));
            Assert.Equal("Quatre-vingts euros", words.Get_AmountToLettresFR("EUR", 80, "###,###,##0.00", 0));
            Assert.Equal("Duizendtwee honderd en vier en dertig euros en vijftig centimes", words.Get_AmountToLettresNL("EUR", 1234.5, "###,###,##0.00", 0));
            // just below a thousand, a single thousand after the millions, a group ending in one, eighty
            Assert.Equal("Neuf cent nonante-neuf euros et nonante-neuf centimes", words.Get_AmountToLettresFR("EUR", 999.99, "###,###,##0.00", 0));
            Assert.Equal("Deux millions mille euros", words.Get_AmountToLettresFR("EUR", 2001000, "###,###,##0.00", 0));
            Assert.Equal("Negen honderd en negen en negentig euros en vijftig centimes", words.Get_AmountToLettresNL("EUR", 999.5, "###,###,##0.00", 0));
            Assert.Equal("Honderd en een euros", words.Get_AmountToLettresNL("EUR", 101, "###,###,##0.00", 0));
            Assert.Equal("Een euros en tachtig centimes", words.Get_AmountToLettresNL("EUR", 1.8, "###,###,##0.00", 0));
        }
    }
}
