using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TraderVersion.GUI.Main
{
    public partial class FrmMain
    {
        private void InitializeComponentPart4()
        {
            this.menuQuotesWarrant_O.Caption = "Warrant";
            this.menuQuotesWarrant_O.Id = 59;
            this.menuQuotesWarrant_O.Name = "menuQuotesWarrant_O";
            this.menuQuotesWarrant_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuQuotesWarrant_O_ItemClick);
            // 
            // menuQuotesRight_O
            // 
            this.menuQuotesRight_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuQuotesRight_O.Caption = "Right";
            this.menuQuotesRight_O.Id = 60;
            this.menuQuotesRight_O.Name = "menuQuotesRight_O";
            this.menuQuotesRight_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuQuotesRight_O_ItemClick);
            // 
            // menuRegionalIndices_O
            // 
            this.menuRegionalIndices_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuRegionalIndices_O.Caption = "Regional Indices";
            this.menuRegionalIndices_O.Id = 61;
            this.menuRegionalIndices_O.Name = "menuRegionalIndices_O";
            this.menuRegionalIndices_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuRegionalIndices_OItemClick);
            // 
            // menuQuotesCurrency_O
            // 
            this.menuQuotesCurrency_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuQuotesCurrency_O.Caption = "Currency";
            this.menuQuotesCurrency_O.Id = 62;
            this.menuQuotesCurrency_O.Name = "menuQuotesCurrency_O";
            this.menuQuotesCurrency_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuQuotesCurrency_OItemClick);
            // 
            // menuCorporateAction_O
            // 
            this.menuCorporateAction_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuCorporateAction_O.Caption = "Corporate Action";
            this.menuCorporateAction_O.Id = 221;
            this.menuCorporateAction_O.Name = "menuCorporateAction_O";
            this.menuCorporateAction_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCorporateAction_O_ItemClick);
            // 
            // menuStockListByGroup_O
            // 
            this.menuStockListByGroup_O.Caption = "Stock By Group";
            this.menuStockListByGroup_O.Id = 53;
            this.menuStockListByGroup_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorAgriculture_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorBasicIndustry_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorComposite_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorConsumer_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorFinance_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorInfrastructure_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorManufacture_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorMining_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorMiscellaneousIndustry_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorProperty_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.menuSectorTrade_O, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorBisnis27_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorDBX_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorJIslamicIndex_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorKompas100_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorLQ45_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorMBX_O),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barButtonItem7, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorPefindo25_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorSriKehati_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuQuoteStockByGroupMarginableStock, true)});
            this.menuStockListByGroup_O.Name = "menuStockListByGroup_O";
            // 
            // menuSectorAgriculture_O
            // 
            this.menuSectorAgriculture_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorAgriculture_O.Caption = "Agriculture";
            this.menuSectorAgriculture_O.Id = 54;
            this.menuSectorAgriculture_O.Name = "menuSectorAgriculture_O";
            this.menuSectorAgriculture_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuQuoAgriculture_Click);
            // 
            // menuSectorBasicIndustry_O
            // 
            this.menuSectorBasicIndustry_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorBasicIndustry_O.Caption = "Basic Industry";
            this.menuSectorBasicIndustry_O.Id = 55;
            this.menuSectorBasicIndustry_O.Name = "menuSectorBasicIndustry_O";
            this.menuSectorBasicIndustry_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuQuoBasicIndustry_Click);
            // 
            // menuSectorComposite_O
            // 
            this.menuSectorComposite_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorComposite_O.Caption = "Composite";
            this.menuSectorComposite_O.Id = 56;
            this.menuSectorComposite_O.Name = "menuSectorComposite_O";
            this.menuSectorComposite_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorComposite_OItemClick);
            // 
            // menuSectorConsumer_O
            // 
            this.menuSectorConsumer_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorConsumer_O.Caption = "Consumer";
            this.menuSectorConsumer_O.Id = 86;
            this.menuSectorConsumer_O.Name = "menuSectorConsumer_O";
            this.menuSectorConsumer_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoConsumer_Click);
            this.menuSectorConsumer_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorConsumer_OItemClick);
            // 
            // menuSectorFinance_O
            // 
            this.menuSectorFinance_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorFinance_O.Caption = "Finance";
            this.menuSectorFinance_O.Id = 87;
            this.menuSectorFinance_O.Name = "menuSectorFinance_O";
            this.menuSectorFinance_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoFinance_Click);
            this.menuSectorFinance_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorFinance_OItemClick);
            // 
            // menuSectorInfrastructure_O
            // 
            this.menuSectorInfrastructure_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorInfrastructure_O.Caption = "Infrastructure";
            this.menuSectorInfrastructure_O.Id = 88;
            this.menuSectorInfrastructure_O.Name = "menuSectorInfrastructure_O";
            this.menuSectorInfrastructure_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoInfrastructure_Click);
            this.menuSectorInfrastructure_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorInfrastructure_OItemClick);
            // 
            // menuSectorManufacture_O
            // 
            this.menuSectorManufacture_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorManufacture_O.Caption = "Manufacture";
            this.menuSectorManufacture_O.Id = 108;
            this.menuSectorManufacture_O.Name = "menuSectorManufacture_O";
            this.menuSectorManufacture_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoManufacture_Click);
            this.menuSectorManufacture_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorManufacture_OItemClick);
            // 
            // menuSectorMining_O
            // 
            this.menuSectorMining_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorMining_O.Caption = "Mining";
            this.menuSectorMining_O.Id = 90;
            this.menuSectorMining_O.Name = "menuSectorMining_O";
            this.menuSectorMining_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoMining_Click);
            this.menuSectorMining_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorMining_OItemClick);
            // 
            // menuSectorMiscellaneousIndustry_O
            // 
            this.menuSectorMiscellaneousIndustry_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorMiscellaneousIndustry_O.Caption = "Miscellaneous Industry";
            this.menuSectorMiscellaneousIndustry_O.Id = 91;
            this.menuSectorMiscellaneousIndustry_O.Name = "menuSectorMiscellaneousIndustry_O";
            this.menuSectorMiscellaneousIndustry_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoMiscellaneousIndustry_Click);
            this.menuSectorMiscellaneousIndustry_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorMiscellaneousIndustry_OItemClick);
            // 
            // menuSectorProperty_O
            // 
            this.menuSectorProperty_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorProperty_O.Caption = "Property";
            this.menuSectorProperty_O.Id = 92;
            this.menuSectorProperty_O.Name = "menuSectorProperty_O";
            this.menuSectorProperty_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoProperty_Click);
            this.menuSectorProperty_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorProperty_OItemClick);
            // 
            // menuSectorTrade_O
            // 
            this.menuSectorTrade_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorTrade_O.Caption = "Trade";
            this.menuSectorTrade_O.Id = 93;
            this.menuSectorTrade_O.Name = "menuSectorTrade_O";
            this.menuSectorTrade_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoTrade_Click);
            this.menuSectorTrade_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorTrade_OItemClick);
            // 
            // menuSectorBisnis27_O
            // 
            this.menuSectorBisnis27_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorBisnis27_O.Caption = "Bisnis27";
            this.menuSectorBisnis27_O.Id = 94;
            this.menuSectorBisnis27_O.Name = "menuSectorBisnis27_O";
            this.menuSectorBisnis27_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorBisnis27_OItemClick);
            // 
            // menuSectorDBX_O
            // 
            this.menuSectorDBX_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorDBX_O.Caption = "Development Board";
            this.menuSectorDBX_O.Id = 95;
            this.menuSectorDBX_O.Name = "menuSectorDBX_O";
            this.menuSectorDBX_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuSectorDBX_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorDBX_OItemClick);
            // 
            // menuSectorJIslamicIndex_O
            // 
            this.menuSectorJIslamicIndex_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorJIslamicIndex_O.Caption = "Jakarta Islamic Index";
            this.menuSectorJIslamicIndex_O.Id = 96;
            this.menuSectorJIslamicIndex_O.Name = "menuSectorJIslamicIndex_O";
            this.menuSectorJIslamicIndex_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoJII_Click);
            this.menuSectorJIslamicIndex_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorJIslamicIndex_OItemClick);
            // 
            // menuSectorKompas100_O
            // 
            this.menuSectorKompas100_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorKompas100_O.Caption = "Kompas 100";
            this.menuSectorKompas100_O.Id = 97;
            this.menuSectorKompas100_O.Name = "menuSectorKompas100_O";
            this.menuSectorKompas100_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorKompas100_OItemClick);
            // 
            // menuSectorLQ45_O
            // 
            this.menuSectorLQ45_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorLQ45_O.Caption = "LQ45";
            this.menuSectorLQ45_O.Id = 98;
            this.menuSectorLQ45_O.Name = "menuSectorLQ45_O";
            this.menuSectorLQ45_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoLQ45_Click);
            this.menuSectorLQ45_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorLQ45_OItemClick);
            // 
            // menuSectorMBX_O
            // 
            this.menuSectorMBX_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorMBX_O.Caption = "Main Board";
            this.menuSectorMBX_O.Id = 99;
            this.menuSectorMBX_O.Name = "menuSectorMBX_O";
            this.menuSectorMBX_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuSectorMBX_O.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.menuQuoMBX_Click);
            this.menuSectorMBX_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorMBX_OItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Accelaration Board";
            this.barButtonItem7.Id = 148;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorACX_OItemClick);
            // 
            // menuSectorPefindo25_O
            // 
            this.menuSectorPefindo25_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorPefindo25_O.Caption = "Pefindo";
            this.menuSectorPefindo25_O.Id = 100;
            this.menuSectorPefindo25_O.Name = "menuSectorPefindo25_O";
            this.menuSectorPefindo25_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorPefindo25_OItemClick);
            // 
            // menuSectorSriKehati_O
            // 
            this.menuSectorSriKehati_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorSriKehati_O.Caption = "Sri-kehati";
            this.menuSectorSriKehati_O.Id = 101;
            this.menuSectorSriKehati_O.Name = "menuSectorSriKehati_O";
            this.menuSectorSriKehati_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSectorSriKehati_OItemClick);
            // 
            // mnuQuoteStockByGroupMarginableStock
            // 
            this.mnuQuoteStockByGroupMarginableStock.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuQuoteStockByGroupMarginableStock.Caption = "Marginable Stock";
            this.mnuQuoteStockByGroupMarginableStock.Id = 216;
            this.mnuQuoteStockByGroupMarginableStock.Name = "mnuQuoteStockByGroupMarginableStock";
            this.mnuQuoteStockByGroupMarginableStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuQuoteStockByGroupMarginableStock_ItemClick);
            // 
            // menuStockListBySector
            // 
            this.menuStockListBySector.Caption = "Stock By Sector";
            this.menuStockListBySector.Id = 181;
            this.menuStockListBySector.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXBasic),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXCyc),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXEnergy),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXFinancials),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXHealthCare),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXIndustry),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXInfra),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXNonCyc),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXProperty),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXTechno),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSectorIDXTransportation)});
            this.menuStockListBySector.Name = "menuStockListBySector";
            // 
            // menuSectorIDXBasic
            // 
            this.menuSectorIDXBasic.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXBasic.Caption = "IDX Basic Materials";
            this.menuSectorIDXBasic.Id = 182;
            this.menuSectorIDXBasic.Name = "menuSectorIDXBasic";
            this.menuSectorIDXBasic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXBasic_ItemClick);
            // 
            // menuSectorIDXCyc
            // 
            this.menuSectorIDXCyc.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXCyc.Caption = "IDX Consumer Cyclicals";
            this.menuSectorIDXCyc.Id = 183;
            this.menuSectorIDXCyc.Name = "menuSectorIDXCyc";
            this.menuSectorIDXCyc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXCyclicals_ItemClick);
            // 
            // menuSectorIDXEnergy
            // 
            this.menuSectorIDXEnergy.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXEnergy.Caption = "IDX Energy";
            this.menuSectorIDXEnergy.Id = 184;
            this.menuSectorIDXEnergy.Name = "menuSectorIDXEnergy";
            this.menuSectorIDXEnergy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXEnergy_ItemClick);
            // 
            // menuSectorIDXFinancials
            // 
            this.menuSectorIDXFinancials.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXFinancials.Caption = "IDX Financials";
            this.menuSectorIDXFinancials.Id = 185;
            this.menuSectorIDXFinancials.Name = "menuSectorIDXFinancials";
            this.menuSectorIDXFinancials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXFinancials_ItemClick);
            // 
            // menuSectorIDXHealthCare
            // 
            this.menuSectorIDXHealthCare.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXHealthCare.Caption = "IDX Healthcare";
            this.menuSectorIDXHealthCare.Id = 186;
            this.menuSectorIDXHealthCare.Name = "menuSectorIDXHealthCare";
            this.menuSectorIDXHealthCare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXHealth_ItemClick);
            // 
            // menuSectorIDXIndustry
            // 
            this.menuSectorIDXIndustry.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXIndustry.Caption = "IDX Industrials";
            this.menuSectorIDXIndustry.Id = 187;
            this.menuSectorIDXIndustry.Name = "menuSectorIDXIndustry";
            this.menuSectorIDXIndustry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXIndustry_ItemClick);
            // 
            // menuSectorIDXInfra
            // 
            this.menuSectorIDXInfra.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXInfra.Caption = "IDX Infrastructures";
            this.menuSectorIDXInfra.Id = 188;
            this.menuSectorIDXInfra.Name = "menuSectorIDXInfra";
            this.menuSectorIDXInfra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXInfra_ItemClick);
            // 
            // menuSectorIDXNonCyc
            // 
            this.menuSectorIDXNonCyc.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXNonCyc.Caption = "IDX Consumer Non-Cyclicals";
            this.menuSectorIDXNonCyc.Id = 189;
            this.menuSectorIDXNonCyc.Name = "menuSectorIDXNonCyc";
            this.menuSectorIDXNonCyc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXNonCyc_ItemClick);
            // 
            // menuSectorIDXProperty
            // 
            this.menuSectorIDXProperty.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXProperty.Caption = "IDX Properties";
            this.menuSectorIDXProperty.Id = 190;
            this.menuSectorIDXProperty.Name = "menuSectorIDXProperty";
            this.menuSectorIDXProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXProperty_ItemClick);
            // 
            // menuSectorIDXTechno
            // 
            this.menuSectorIDXTechno.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXTechno.Caption = "IDX Technology";
            this.menuSectorIDXTechno.Id = 191;
            this.menuSectorIDXTechno.Name = "menuSectorIDXTechno";
            this.menuSectorIDXTechno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXTechno_ItemClick);
            // 
            // menuSectorIDXTransportation
            // 
            this.menuSectorIDXTransportation.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSectorIDXTransportation.Caption = "IDX Transportation";
            this.menuSectorIDXTransportation.Id = 192;
            this.menuSectorIDXTransportation.Name = "menuSectorIDXTransportation";
            this.menuSectorIDXTransportation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIDXTrans_ItemClick);
            // 
            // menuStockListByBoard
            // 
            this.menuStockListByBoard.Caption = "Stock By Board";
            this.menuStockListByBoard.Id = 205;
            this.menuStockListByBoard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuByBoardMBX_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuByBoardDBX_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuByBoardACCEL_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuByBoardX_O)});
            this.menuStockListByBoard.Name = "menuStockListByBoard";
            // 
            // menuByBoardMBX_O
            // 
            this.menuByBoardMBX_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuByBoardMBX_O.Caption = "Main Board";
            this.menuByBoardMBX_O.Id = 206;
            this.menuByBoardMBX_O.Name = "menuByBoardMBX_O";
            this.menuByBoardMBX_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuByBoardMBX_O_ItemClick);
            // 
            // menuByBoardDBX_O
            // 
            this.menuByBoardDBX_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuByBoardDBX_O.Caption = "Development Board";
            this.menuByBoardDBX_O.Id = 207;
            this.menuByBoardDBX_O.Name = "menuByBoardDBX_O";
            this.menuByBoardDBX_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuByBoardDBX_O_ItemClick);
            // 
            // menuByBoardACCEL_O
            // 
            this.menuByBoardACCEL_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuByBoardACCEL_O.Caption = "Acceleration Board";
            this.menuByBoardACCEL_O.Id = 208;
            this.menuByBoardACCEL_O.Name = "menuByBoardACCEL_O";
            this.menuByBoardACCEL_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuByBoardACCEL_O_ItemClick);
            // 
            // menuByBoardX_O
            // 
            this.menuByBoardX_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuByBoardX_O.Caption = "Watchlist Board";
            this.menuByBoardX_O.Id = 209;
            this.menuByBoardX_O.Name = "menuByBoardX_O";
            this.menuByBoardX_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuByBoardX_O_ItemClick);
            // 
            // menuStockWarning
            // 
            this.menuStockWarning.Caption = "Stock Warning";
            this.menuStockWarning.Id = 210;
            this.menuStockWarning.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuStockWarningWatchlist),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuStockWarningSpecialNotation),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuStockWarningStkSuspend),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuStockWarningAccel)});
            this.menuStockWarning.Name = "menuStockWarning";
            // 
            // mnuStockWarningWatchlist
            // 
            this.mnuStockWarningWatchlist.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuStockWarningWatchlist.Caption = "Watchlist";
            this.mnuStockWarningWatchlist.Id = 211;
            this.mnuStockWarningWatchlist.Name = "mnuStockWarningWatchlist";
            this.mnuStockWarningWatchlist.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuStockWarningWatchlist_ItemClick);
            // 
            // mnuStockWarningSpecialNotation
            // 
            this.mnuStockWarningSpecialNotation.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuStockWarningSpecialNotation.Caption = "Special Notation";
            this.mnuStockWarningSpecialNotation.Id = 212;
            this.mnuStockWarningSpecialNotation.Name = "mnuStockWarningSpecialNotation";
            this.mnuStockWarningSpecialNotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuStockWarningSpecialNotation_ItemClick);
            // 
            // mnuStockWarningStkSuspend
            // 
            this.mnuStockWarningStkSuspend.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuStockWarningStkSuspend.Caption = "Stock Suspend";
            this.mnuStockWarningStkSuspend.Id = 215;
            this.mnuStockWarningStkSuspend.Name = "mnuStockWarningStkSuspend";
            this.mnuStockWarningStkSuspend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuStockWarningStkSuspend_ItemClick);
            // 
            // mnuStockWarningAccel
            // 
            this.mnuStockWarningAccel.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuStockWarningAccel.Caption = "Acceleration Board";
            this.mnuStockWarningAccel.Id = 214;
            this.mnuStockWarningAccel.Name = "mnuStockWarningAccel";
            this.mnuStockWarningAccel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuStockWarningAccel_ItemClick);
            // 
            // menuRanking_O
            // 
            this.menuRanking_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuRanking_O.Caption = "Ranking";
            this.menuRanking_O.Id = 63;
            this.menuRanking_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuStockRanking_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuBrokerRanking_O)});
            this.menuRanking_O.Name = "menuRanking_O";
            // 
            // menuStockRanking_O
            // 
            this.menuStockRanking_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuStockRanking_O.Caption = "Stock Ranking";
            this.menuStockRanking_O.Id = 64;
            this.menuStockRanking_O.Name = "menuStockRanking_O";
            this.menuStockRanking_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuStockRanking_O_ItemClick);
            // 
            // menuBrokerRanking_O
            // 
            this.menuBrokerRanking_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuBrokerRanking_O.Caption = "Broker Ranking";
            this.menuBrokerRanking_O.Id = 65;
            this.menuBrokerRanking_O.Name = "menuBrokerRanking_O";
            this.menuBrokerRanking_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuBrokerRanking_O_ItemClick);
            // 
            // menuHistory_O
            // 
            this.menuHistory_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuHistory_O.Caption = "History";
            this.menuHistory_O.Id = 66;
            this.menuHistory_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalStock),
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalBrokerRank, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalStockRank),
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalBrokerTrans, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.HistoricalStockTrans),
            new DevExpress.XtraBars.LinkPersistInfo(this.historicalTradingSummary)});
            this.menuHistory_O.Name = "menuHistory_O";
            // 
            // HistoricalIndex
            // 
            this.HistoricalIndex.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalIndex.Caption = "Historical Indices";
            this.HistoricalIndex.Id = 102;
            this.HistoricalIndex.Name = "HistoricalIndex";
            this.HistoricalIndex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalIndex_ItemClick);
            // 
            // HistoricalStock
            // 
            this.HistoricalStock.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalStock.Caption = "Historical Stock";
            this.HistoricalStock.Id = 103;
            this.HistoricalStock.Name = "HistoricalStock";
            this.HistoricalStock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalStock_ItemClick);
            // 
            // HistoricalBrokerRank
            // 
            this.HistoricalBrokerRank.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalBrokerRank.Caption = "Historical Broker Rank";
            this.HistoricalBrokerRank.Id = 104;
            this.HistoricalBrokerRank.Name = "HistoricalBrokerRank";
            this.HistoricalBrokerRank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalBrokerRank_ItemClick);
            // 
            // HistoricalStockRank
            // 
            this.HistoricalStockRank.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalStockRank.Caption = "Historical Stock Rank";
            this.HistoricalStockRank.Id = 105;
            this.HistoricalStockRank.Name = "HistoricalStockRank";
            this.HistoricalStockRank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalStockRank_ItemClick);
            // 
            // HistoricalBrokerTrans
            // 
            this.HistoricalBrokerTrans.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalBrokerTrans.Caption = "Historical Broker Summary";
            this.HistoricalBrokerTrans.Id = 106;
            this.HistoricalBrokerTrans.Name = "HistoricalBrokerTrans";
            this.HistoricalBrokerTrans.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalBrokerTrans_ItemClick);
            // 
            // HistoricalStockTrans
            // 
            this.HistoricalStockTrans.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.HistoricalStockTrans.Caption = "Historical Stock Summary";
            this.HistoricalStockTrans.Id = 107;
            this.HistoricalStockTrans.Name = "HistoricalStockTrans";
            this.HistoricalStockTrans.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HistoricalStockTrans_ItemClick);
            // 
            // historicalTradingSummary
            // 
            this.historicalTradingSummary.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.historicalTradingSummary.Caption = "Historical Trading Summary";
            this.historicalTradingSummary.Id = 204;
            this.historicalTradingSummary.Name = "historicalTradingSummary";
            this.historicalTradingSummary.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.historicalTradingSummary_ItemClick);
            // 
            // menuAnalysis_O
            // 
            this.menuAnalysis_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuAnalysis_O.Caption = "Analysis";
            this.menuAnalysis_O.Id = 67;
            this.menuAnalysis_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDailyReport_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuHistoricalChart_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDailyChart_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuIdxNews_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuIQPlusNews_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuDailyNews_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuResearch_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuCompanyProfile_O, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuIPO_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRemarkInfo_O)});
            this.menuAnalysis_O.Name = "menuAnalysis_O";
            // 
            // menuDailyReport_O
            // 
            this.menuDailyReport_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuDailyReport_O.Caption = "Daily Report";
            this.menuDailyReport_O.Id = 68;
            this.menuDailyReport_O.Name = "menuDailyReport_O";
            this.menuDailyReport_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuDailyReport_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDailyReport_O_ItemClick);
            // 
            // menuHistoricalChart_O
            // 
            this.menuHistoricalChart_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuHistoricalChart_O.Caption = "Historical Chart";
            this.menuHistoricalChart_O.Id = 70;
            this.menuHistoricalChart_O.Name = "menuHistoricalChart_O";
            this.menuHistoricalChart_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHistoricalChart_O_ItemClick);
            // 
            // menuDailyChart_O
            // 
            this.menuDailyChart_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuDailyChart_O.Caption = "Daily Chart";
            this.menuDailyChart_O.Id = 71;
            this.menuDailyChart_O.Name = "menuDailyChart_O";
            this.menuDailyChart_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDailyChart_O_ItemClick);
            // 
            // menuIdxNews_O
            // 
            this.menuIdxNews_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuIdxNews_O.Caption = "IDX News";
            this.menuIdxNews_O.Id = 72;
            this.menuIdxNews_O.Name = "menuIdxNews_O";
            this.menuIdxNews_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIdxNews_O_ItemClick);
            // 
            // menuIQPlusNews_O
            // 
            this.menuIQPlusNews_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuIQPlusNews_O.Caption = "IQPlus News";
            this.menuIQPlusNews_O.Id = 154;
            this.menuIQPlusNews_O.Name = "menuIQPlusNews_O";
            this.menuIQPlusNews_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIQPlusNews_O_ItemClick);
            // 
            // menuDailyNews_O
            // 
            this.menuDailyNews_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuDailyNews_O.Caption = "Pasardana News";
            this.menuDailyNews_O.Id = 73;
            this.menuDailyNews_O.Name = "menuDailyNews_O";
            this.menuDailyNews_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDailyNews_O_ItemClick);
            // 
            // menuResearch_O
            // 
            this.menuResearch_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuResearch_O.Caption = "Research";
            this.menuResearch_O.Id = 220;
            this.menuResearch_O.Name = "menuResearch_O";
            this.menuResearch_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuResearch_O_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Ticker News";
            this.barSubItem2.Id = 155;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTickerShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonTickerClose)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonTickerShow
            // 
            this.barButtonTickerShow.Caption = "Show Ticker";
            this.barButtonTickerShow.Id = 156;
            this.barButtonTickerShow.Name = "barButtonTickerShow";
            this.barButtonTickerShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTickerShow_ItemClick);
            // 
            // barButtonTickerClose
            // 
            this.barButtonTickerClose.Caption = "Close Ticker";
            this.barButtonTickerClose.Id = 157;
            this.barButtonTickerClose.Name = "barButtonTickerClose";
            this.barButtonTickerClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTickerClose_ItemClick);
            // 
            // menuCompanyProfile_O
            // 
            this.menuCompanyProfile_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuCompanyProfile_O.Caption = "Company Profile";
            this.menuCompanyProfile_O.Id = 74;
            this.menuCompanyProfile_O.Name = "menuCompanyProfile_O";
            this.menuCompanyProfile_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.menuCompanyProfile_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCompanyProfile_O_ItemClick);
            // 
            // menuIPO_O
            // 
            this.menuIPO_O.Caption = "IPO";
            this.menuIPO_O.Id = 150;
            this.menuIPO_O.Name = "menuIPO_O";
            this.menuIPO_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuIPO_O_ItemClick);
            // 
            // menuRemarkInfo_O
            // 
            this.menuRemarkInfo_O.Caption = "Stock Information";
            this.menuRemarkInfo_O.Id = 75;
            this.menuRemarkInfo_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuMarginableStock_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuUnmarginableStock_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuRemarks2_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAccelerationBoard_OLT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuSuspendStock_OLT),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuWatchlistStock_OLT)});
            this.menuRemarkInfo_O.Name = "menuRemarkInfo_O";
            this.menuRemarkInfo_O.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // menuMarginableStock_O
            // 
            this.menuMarginableStock_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuMarginableStock_O.Caption = "Marginable Stock";
            this.menuMarginableStock_O.Id = 76;
            this.menuMarginableStock_O.Name = "menuMarginableStock_O";
            this.menuMarginableStock_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuMarginableStock_O_ItemClick);
            // 
            // menuUnmarginableStock_O
            // 
            this.menuUnmarginableStock_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuUnmarginableStock_O.Caption = "Unmarginable Stock";
            this.menuUnmarginableStock_O.Id = 77;
            this.menuUnmarginableStock_O.Name = "menuUnmarginableStock_O";
            this.menuUnmarginableStock_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuUnmarginableStock_O_ItemClick);
            // 
            // menuRemarks2_O
            // 
            this.menuRemarks2_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuRemarks2_O.Caption = "Warning Stock ";
            this.menuRemarks2_O.Id = 78;
            this.menuRemarks2_O.Name = "menuRemarks2_O";
            this.menuRemarks2_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuRemarks2_O_ItemClick);
            // 
            // menuAccelerationBoard_OLT
            // 
            this.menuAccelerationBoard_OLT.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuAccelerationBoard_OLT.Caption = "Acceleration Board";
            this.menuAccelerationBoard_OLT.Id = 178;
            this.menuAccelerationBoard_OLT.Name = "menuAccelerationBoard_OLT";
            this.menuAccelerationBoard_OLT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAccelerationBoard_OLT_ItemClick);
            // 
            // menuSuspendStock_OLT
            // 
            this.menuSuspendStock_OLT.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSuspendStock_OLT.Caption = "Suspend Stock";
            this.menuSuspendStock_OLT.Id = 194;
            this.menuSuspendStock_OLT.Name = "menuSuspendStock_OLT";
            this.menuSuspendStock_OLT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSuspendStock_OLT_ItemClick);
            // 
            // menuWatchlistStock_OLT
            // 
            this.menuWatchlistStock_OLT.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuWatchlistStock_OLT.Caption = "Watchlist Stock";
            this.menuWatchlistStock_OLT.Id = 196;
            this.menuWatchlistStock_OLT.Name = "menuWatchlistStock_OLT";
            this.menuWatchlistStock_OLT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuWatchlistStock_OLT_ItemClick);
            // 
            // menuHelp_O
            // 
            this.menuHelp_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuHelp_O.Caption = "Help";
            this.menuHelp_O.Id = 79;
            this.menuHelp_O.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuManual_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuAbout_O),
            new DevExpress.XtraBars.LinkPersistInfo(this.manuAboutBandwith)});
            this.menuHelp_O.Name = "menuHelp_O";
            // 
            // menuManual_O
            // 
            this.menuManual_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuManual_O.Caption = "Manual Book";
            this.menuManual_O.Id = 81;
            this.menuManual_O.Name = "menuManual_O";
            this.menuManual_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuManual_O_ItemClick);
            // 
            // menuAbout_O
            // 
            this.menuAbout_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuAbout_O.Caption = "About";
            this.menuAbout_O.Id = 82;
            this.menuAbout_O.Name = "menuAbout_O";
            this.menuAbout_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuAbout_O_ItemClick);
            // 
            // manuAboutBandwith
            // 
            this.manuAboutBandwith.Caption = "Bandwidth";
            this.manuAboutBandwith.Id = 146;
            this.manuAboutBandwith.Name = "manuAboutBandwith";
            this.manuAboutBandwith.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.manuAboutBandwith_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1362, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 499);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1362, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 470);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1362, 29);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 470);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "-";
            this.barSubItem3.Id = 2;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "barSubItem4";
            this.barSubItem4.Id = 3;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Report";
            this.barSubItem5.Id = 4;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Save Workspace";
            this.barSubItem6.Id = 5;
            this.barSubItem6.Name = "barSubItem6";
            // 
            // menuOpenWorkspace_O
            // 
            this.menuOpenWorkspace_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuOpenWorkspace_O.Caption = "Workspace";
            this.menuOpenWorkspace_O.Id = 8;
            this.menuOpenWorkspace_O.Name = "menuOpenWorkspace_O";
            this.menuOpenWorkspace_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuOpenWorkspace_O_ItemClick);
            // 
            // menuSaveDefWorkspace_O
            // 
            this.menuSaveDefWorkspace_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSaveDefWorkspace_O.Caption = "Default Workspace";
            this.menuSaveDefWorkspace_O.Id = 16;
            this.menuSaveDefWorkspace_O.Name = "menuSaveDefWorkspace_O";
            this.menuSaveDefWorkspace_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSaveDefWorkspace_O_ItemClick);
            // 
            // menuSaveWorkspace4_O
            // 
            this.menuSaveWorkspace4_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSaveWorkspace4_O.Caption = "Workspace 4";
            this.menuSaveWorkspace4_O.Id = 17;
            this.menuSaveWorkspace4_O.Name = "menuSaveWorkspace4_O";
            this.menuSaveWorkspace4_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSaveWorkspace4_O_ItemClick);
            // 
            // menuSaveWorkspace5_O
            // 
            this.menuSaveWorkspace5_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuSaveWorkspace5_O.Caption = "Workspace 5";
            this.menuSaveWorkspace5_O.Id = 18;
            this.menuSaveWorkspace5_O.Name = "menuSaveWorkspace5_O";
            this.menuSaveWorkspace5_O.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSaveWorkspace5_O_ItemClick);
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Caption = "barToggleSwitchItem1";
            this.barToggleSwitchItem1.Id = 22;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // menuRunningTrade_O
            // 
            this.menuRunningTrade_O.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.menuRunningTrade_O.Caption = "Running Trade";
            this.menuRunningTrade_O.Id = 44;
        }
    }
}
