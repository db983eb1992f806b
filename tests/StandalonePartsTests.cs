using System.Collections;
using System.Data;
using BrireLin;
using EasysocketUni;
using Xunit;

/// <summary>
/// Parts 004 and 007 as far as they run without the Access database engine; 003 and 006 call
/// native Windows code only and have nothing that runs here.
/// </summary>
public class StandalonePartsTests
{
    private class OpenedProductDataBase : GalveLor
    {
        public OpenedProductDataBase()
        {
            m_cAccessDataBase = new ECAccessDataBase();
        }
    }

    [Fact]
    public void VersionComesFromTheAssembly()
    {
        int major, minor;
        Assert.Equal(0, new ESStaticalDataBase().GetEasysocketUniVersion(out major, out minor));
        Assert.Equal(10, major);
        Assert.Equal(0, minor);
    }

    [Fact]
    public void InitializeWithoutInstallPathFailsAndLookupsReportNotInitialized()
    {
        ESStaticalDataBase db = new ESStaticalDataBase();
        Assert.Equal((int)DBErrorCode.REGOPEN_ERROR, db.Initialize());
        int count;
        STESSTDBIDTABLE[] rows = new STESSTDBIDTABLE[0];
        Assert.Equal(ECDefine.ESDB2_PRODUCT_NOT_INITIALIZED_ERR, db.GetCpuID("Q", 0, 0, out count, ref rows));
        Assert.Equal(ECDefine.ESDB2_PRODUCT_NOT_INITIALIZED_ERR, new GalveLor().SetLanguage(ECDefine.ESSTDB_LANG_ENGLISH));
    }

    [Fact]
    public void SetLanguageTakesOnlyKnownCodePages()
    {
        GalveLor db = new OpenedProductDataBase();
        Assert.Equal(0, db.SetLanguage(ECDefine.ESSTDB_LANG_JAPANESE));
        Assert.Equal(ECDefine.ESDB2_PRODUCT_SETLANGUAGE_ERR, db.SetLanguage(ECDefine.ESSTDB_LANG_NOTHING));
    }

    [Fact]
    public void LanguageDatabaseNeedsAKnownCodePage()
    {
        DataTable table = new DataTable();
        Assert.Equal((int)DBErrorCode.CODEPAGE_ERROR, new ECAccessDataBase().GetDataTable("Cpu.mdb", true, "SELECT ID FROM M_Cpu;", ref table));
    }

    [Fact]
    public void MakeSQLStringJoinsTheClauses()
    {
        ECAccessDataBase db = new ECAccessDataBase();
        Assert.Equal("SELECT DISTINCT ID , Name FROM M_Cpu WHERE A=1 AND B=2 ORDER BY ID ASC;",
            db.MakeSQLString(new ArrayList { "ID", "Name" }, new ArrayList { "M_Cpu" }, new ArrayList { "A=1", "B=2" }, new ArrayList { "ID" }, true));
        Assert.Equal("SELECT ID FROM M_Cpu ;", db.MakeSQLString(new ArrayList { "ID" }, new ArrayList { "M_Cpu" }, new ArrayList(), new ArrayList(), false));
    }
}
