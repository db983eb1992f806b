/*
 * Answers lookups of instructions, instruction arguments and argument devices for a CPU model by
 * filling caller-supplied DataTables from database files. Each public method follows the same
 * pattern: fill field, table, condition and sort lists, have the shared ECAccessDataBase turn them
 * into SQL, then run that SQL against a file. Most methods first map the CPU ID to an instruction
 * database file through LocalSetMdbFileName, which reads Cpu.mdb and caches the result for the
 * last CPU ID; a few read InstructionQn.mdb directly. The search queries splice a GROUP BY into
 * the generated SQL to fold the repeated rows that joins produce. The two device methods join
 * results from two files in memory through a DataSet relation.
 */
using System;
using System.Data;

namespace BrireLin
{
    /// <summary>
    /// Every public method returns 0 on success or a nonzero code, and hands its rows back through
    /// a ref DataTable that the caller creates; only the two device-ID methods also add columns to
    /// that table themselves.
    /// </summary>
    public class ECInstDataBase
    {
        //##################### メンバ変数 #####################
        //------ protected ------
        protected ECAccessDataBase m_cAccessDataBase;   // DBアクセスクラスのインスタンス

        //------ private ------
        private int m_iCpuID;                           // CPU形名ID
        /// <summary>
        /// Changes only together with m_iCpuID after a successful lookup; it stays empty until the
        /// first one.
        /// </summary>
        private string m_szMdbFileName;                 // 命令語データベースファイル名
    

        //##################### 外部公開メソッド #####################
        //===================================================================
        // 機　能： コンストラクタ
        // 引き数： ECAccessDataBase cAccessDataBase - RefECAccessDataBaseクラスのインスタンス
        // 戻り値： なし
        //===================================================================
        public ECInstDataBase(ref ECAccessDataBase cAccessDataBase)
        {
            // The parameter is passed by ref, but only its current reference is stored, so
            // assigning the caller's variable later does not change this field.
            m_cAccessDataBase = cAccessDataBase;    // DBアクセスクラスのインスタンス設定

            // Starting at 0 matters because LocalSetMdbFileName treats a match with the requested
            // ID as already resolved, and 0 is never accepted as a request.
            m_iCpuID = 0;                           // CPU形名ID初期化
            m_szMdbFileName = "";                   // 命令語データベースファイル名

        }

        //====================================================================================================
        // 機　能： 命令ＩＤを取得する
        // 引き数： int iCpuID -            CPU形名ID
        //          string szSearchKey1 -   検索文字列１
        //          string szSearchKey2 -   検索文字列２
        //          int iInstKindID -       命令種類ID
        //          int iInstClassID -      分類ID
        //          int iInstDetailClassID -詳細分類ID
        //          byte ucClassCode -      分類コード
        //          byte ucInstCode -       命令コード
        //          DataTable dtDBIDTable - 命令ID一覧
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //====================================================================================================
        public int GetInstructionID( int iCpuID, string szSearchKey1, string szSearchKey2,
            int iInstKindID, int iInstClassID, int iInstDetailClassID,
            Byte ucClassCode, Byte ucInstCode, ref DataTable dtDBIDTable )
        {
            // The CPU ID is checked before anything else. szSearchKey1 and szSearchKey2 must be
            // non-null because their Length is read below; an empty string means that key is not
            // used.
            if ( 0 == iCpuID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }
            
            int iRtn = 0;
            int iInstIndex = 0;
            string szSQL = "";
            string szConditionCodeSearch = "";
            string szConditionSearch = "";	// 検索用条件
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            // A failed file-name lookup returns its own code unchanged, so the caller sees the
            // code from the CPU query and no instruction query is run.
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // 命令テーブルより、該当IDを命令名、表示優先度にて取得
            szFieldNames.Add( "D_Instruction.ID" );
            // ID and Name are the only output columns; filtering and sorting use other columns
            // through the condition and sort lists.
            szFieldNames.Add( "D_Instruction.Name" );

            // The three tables are listed without join syntax and are tied together by the two
            // link conditions added after the filters.
            szTableNames.Add( "D_Instruction" );
            szTableNames.Add( "L_Cpu_Instruction" );
            szTableNames.Add( "L_Instruction_InstructionKind" );

            // The CPU filter is always the first condition; every other filter below is optional.
            szConditionNames.Add( "L_Cpu_Instruction.CpuID=" + iCpuID.ToString() );	// CPU形名IDで絞込み
            if ( 0 != szSearchKey1.Length ) {
                // Doubling each single quote keeps the key inside the SQL literal, and the % on
                // both sides makes it a substring match; for example, key O'K becomes
                // D_Instruction.Name Like '%O''K%'.
                szConditionSearch = "D_Instruction.Name Like '%" + szSearchKey1.Replace( "'", "''" ) + "%'";
            }
            if ( 0 != szSearchKey2.Length ) {
                szConditionCodeSearch = "D_Instruction.Name Like '%" + szSearchKey2.Replace( "'", "''" ) + "%'";
            }
            // With both keys set, the two matches are ORed inside parentheses so they stay grouped
            // among the other conditions; for example, keys MOV and ADD give (D_Instruction.Name
            // Like '%MOV%' OR D_Instruction.Name Like '%ADD%'). With neither key set, no name
            // condition is added and every name for the CPU qualifies.
            if ( 0 != szConditionSearch.Length && 0 != szConditionCodeSearch.Length ) {
                szConditionNames.Add( "(" + szConditionSearch + " OR " + szConditionCodeSearch + ")" );	// 検索条件
            } else if ( 0 != szConditionSearch.Length && 0 == szConditionCodeSearch.Length ) {
                szConditionNames.Add( szConditionSearch );
            } else if ( 0 == szConditionSearch.Length && 0 != szConditionCodeSearch.Length ) {
                szConditionNames.Add( szConditionCodeSearch );
            }
            // For each of these IDs and codes, 0 means no filter, so a value of 0 itself can never
            // be searched for here; GetAllInstructionRecord uses -1 for the two codes instead.
            if ( iInstKindID != 0 ) {
                szConditionNames.Add( "L_Instruction_InstructionKind.InstructionKindID=" + iInstKindID.ToString() );
            }
            if ( iInstClassID != 0 ) {
                szConditionNames.Add( "D_Instruction.InstructionClassID=" + iInstClassID.ToString() );
            }
            if ( iInstDetailClassID != 0 ) {
                szConditionNames.Add( "D_Instruction.DetailClassID=" + iInstDetailClassID.ToString() );
            }
            // A byte's ToString gives plain decimal digits, so a class code of 16 adds
            // D_Instruction.ClassCode=16.
            if ( ucClassCode != 0 ) {
                szConditionNames.Add( "D_Instruction.ClassCode=" + ucClassCode.ToString() );
            }
            if ( ucInstCode != 0 ) {
                szConditionNames.Add( "D_Instruction.InstCode=" + ucInstCode.ToString() );
            }

            // These link conditions make the rows of the three tables refer to the same
            // instruction; without them, listing several tables would pair every row with every
            // other row.
            szConditionNames.Add( "L_Cpu_Instruction.InstructionID=D_Instruction.ID" );
            szConditionNames.Add( "L_Instruction_InstructionKind.InstructionID=D_Instruction.ID" );

            // Becomes the sort order: by name first, then by priority for equal names.
            szPriorityFieldNames.Add( "D_Instruction.Name" );
            szPriorityFieldNames.Add( "D_Instruction.Priority" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );
            
            // GROUP BY x1, x2 をSQL文字列に挿入
            iInstIndex = szSQL.LastIndexOf( "ORDER BY" );
            // The GROUP BY goes directly in front of the last ORDER BY, which places it after the
            // WHERE conditions. This depends on the generated string containing ORDER BY, because
            // an index of -1 makes Insert throw. Grouping folds the repeated rows an instruction
            // yields when it has several kind links, and Priority is grouped too because a grouped
            // query can only sort by grouped columns.
            szSQL = szSQL.Insert( iInstIndex, "GROUP BY D_Instruction.ID , D_Instruction.Name , D_Instruction.Priority " );

            // Runs against the file resolved for iCpuID, not a fixed file.
            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBIDTable );
            return iRtn;
        }

        //============================================================================
        // 機　能： 命令引数ＩＤを取得する
        // 引き数： int iInstructionID -    命令ID
        //          DataTable dtDBIDTable - 命令引数ID一覧
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //============================================================================
        public int GetInstructionArgID( int iInstructionID, ref DataTable dtDBIDTable )
        {
            // No CPU ID is taken here, so the query always reads InstructionQn.mdb and ignores the
            // cached file name; GetInstructionArgIDEx is the CPU-specific form.
            if ( 0 == iInstructionID ) {
                return 50593801;	// 命令IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令引数テーブルより、該当IDを取得
            szFieldNames.Add( "D_InstructionArg.ID" );
            szFieldNames.Add( "D_InstructionArg.ID" );

            szTableNames.Add( "D_InstructionArg" );

            // Selects every argument row of the instruction, so an instruction with three
            // arguments gives three rows.
            szConditionNames.Add( "D_InstructionArg.InstructionID=" + iInstructionID.ToString() );

            // Rows come back in argument-number order, which callers can rely on when matching
            // rows to argument positions.
            szPriorityFieldNames.Add( "D_InstructionArg.ArgNumber" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            // The file name is fixed, so this works without any earlier CPU lookup.
            iRtn = m_cAccessDataBase.GetDataTable( "InstructionQn.mdb", true, szSQL, ref dtDBIDTable );
            return iRtn;
        }

        //========================================================================================================
        // 機　能： 命令引数デバイスＩＤ及びデバイス名を取得する
        // 引き数： int iInstructionArgID -     命令引数ID
        //          DataTable dtDBIDTable -     命令引数デバイスＩＤ及びデバイス名一覧
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================================================================
        public int GetInstructionArgDeviceID( int iInstructionArgID, ref DataTable dtDBIDTable )
        {
            // Also reads fixed files: the argument-to-device links from InstructionQn.mdb and the
            // device names from Cpu.mdb.
            if ( 0 == iInstructionArgID ) {
                return 50593801;	// 命令引数IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // Both result tables are placed in one DataSet, because a DataRelation can only
            // connect tables of the same DataSet.
            System.Data.DataSet dsDB = new System.Data.DataSet();

            // 命令引数テーブルより該当命令引数ＩＤを持つ良デバイスＩＤを取得
            DataTable InstArg = dsDB.Tables.Add( "InstructionArg" );
            // All link columns are fetched; of these, the code later reads only DeviceID.
            szFieldNames.Add( "L_InstructionArg_Device.*" );

            szTableNames.Add( "L_InstructionArg_Device" );

            // Restricts the links to the one argument; one argument can list several devices.
            szConditionNames.Add( "L_InstructionArg_Device.InstructionArgID=" + iInstructionArgID.ToString() );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            // InstArg already belongs to dsDB when it is filled, so the relation below can use its
            // columns.
            iRtn = m_cAccessDataBase.GetDataTable( "InstructionQn.mdb", true, szSQL, ref InstArg );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // デバイスIDよりデバイス名を取得
            szSQL = "";
            // The lists are cleared so they can be reused. The sort list was never filled, and the
            // condition list stays empty, so the device query reads every device row in Cpu.mdb
            // without order.
            szFieldNames.Clear();
            szTableNames.Clear();
            szConditionNames.Clear();

            // The second table goes into the same DataSet under its own name, so the two names
            // must differ.
            DataTable DevTable = dsDB.Tables.Add( "Device" );
            szFieldNames.Add( "D_Device.ID" );
            szFieldNames.Add( "D_Device.Name" );

            szTableNames.Add( "D_Device" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            // The device names come from a different file than the links, so the two results are
            // joined in memory below rather than in one query.
            iRtn = m_cAccessDataBase.GetDataTable( "Cpu.mdb", true, szSQL, ref DevTable );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // リレーションを設定
            DataColumn ArgDevCol = InstArg.Columns[ "DeviceID" ];	// MasterDeviceID
            // D_Device.ID is the parent side and the link's DeviceID the child side, so each link
            // row points at one device row.
            DataColumn DevArgCol = DevTable.Columns[ "ID" ];		// DeviceID
            // With the default constructor, adding this relation to the DataSet also adds a unique
            // constraint on D_Device.ID and a foreign key on DeviceID. Relations.Add therefore
            // throws if device IDs repeat or if a link names a device ID that does not exist.
            DataRelation dsrelation = new DataRelation( "ArgDevice", DevArgCol, ArgDevCol );
            dsDB.Relations.Add( dsrelation );

            // 表示用データを準備
            DataColumn IDCol = new DataColumn( "ID" );
            // Type.GetType with this name returns the same type as typeof(int).
            IDCol.DataType = System.Type.GetType( "System.Int32" );
            // The caller's table must not already contain ID or Name columns, since Columns.Add
            // throws on a duplicate name; a fresh, empty DataTable is expected.
            dtDBIDTable.Columns.Add( IDCol );

            DataColumn NameCol = new DataColumn( "Name" );
            NameCol.DataType = System.Type.GetType( "System.String" );
            dtDBIDTable.Columns.Add( NameCol );

            // 表示用データを表示用テーブルへ追加
            for ( int i = 0; i < InstArg.Rows.Count; i++ ) {
                // Each link row gives exactly one output row, in the order the links were read.
                // GetParentRow finds the device whose ID equals the link's DeviceID; for example,
                // links with DeviceID 5 and 7 and devices (5,"X") and (7,"Y") give output rows
                // (5,"X") and (7,"Y").
                DataRow row = dtDBIDTable.NewRow();
                DataRow ArgRow = InstArg.Rows[ i ];
                DataRow DevRow = InstArg.Rows[ i ].GetParentRow( dsrelation );
                row[ "ID" ] = ArgRow[ "DeviceID" ];
                row[ "Name" ] = DevRow[ "Name" ];
                dtDBIDTable.Rows.Add( row );
            }

            // Reached only after both queries succeed; an argument with no links yields a table
            // that has the two columns but no rows.
            return 0;
        }

        //========================================================
        // 機　能： デフォルトの命令情報を取得する
        // 引き数： int iInstructionID - 命令ID
        //          DataTable dtInstructionTable - DB命令一覧(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================
        public int GetInstructionRecord( int iInstructionID, ref DataTable dtInstructionTable )
        {
            // Reads InstructionQn.mdb regardless of CPU. Because the class and detail-class tables
            // are joined through WHERE conditions, an instruction whose class or detail-class ID
            // has no master row returns no rows.
            if ( 0 == iInstructionID ) {
                return 50593801;	// 命令IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令テーブルより、命令名、パルスなどを取得
            szFieldNames.Add( "D_Instruction.Name" );
            szFieldNames.Add( "D_Instruction.ValidOperandCount" );
            // The class and detail-class names are fetched as text here, unlike
            // GetInstructionInfo, which returns their IDs.
            szFieldNames.Add( "M_InstructionClass.Name" );
            szFieldNames.Add( "M_DetailClass.Name" );
            szFieldNames.Add( "D_Instruction.Title" );
            szFieldNames.Add( "D_Instruction.Comment" );
            szFieldNames.Add( "D_Instruction.Pulse" );
            szFieldNames.Add( "D_Instruction.ClassCode" );
            szFieldNames.Add( "D_Instruction.InstCode" );

            szTableNames.Add( "D_Instruction" );
            szTableNames.Add( "M_InstructionClass" );
            szTableNames.Add( "M_DetailClass" );

            // The instruction ID is the only filter, so at most one instruction row is expected
            // when IDs are unique.
            szConditionNames.Add( "D_Instruction.ID=" + iInstructionID.ToString() );
            szConditionNames.Add( "D_Instruction.InstructionClassID=M_InstructionClass.ID" );
            szConditionNames.Add( "D_Instruction.DetailClassID=M_DetailClass.ID" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            iRtn = m_cAccessDataBase.GetDataTable( "InstructionQn.mdb", true, szSQL, ref dtInstructionTable );

            return iRtn;
        }

        //================================================================================================
        // 機　能： デフォルトの命令引数情報を取得する
        // 引き数： int iInstructionArgID -     命令引数ID
        //          DataTable dtInstructionArgTable -  DB命令一覧(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //================================================================================================
        public int GetInstructionArgRecord( int iInstructionArgID, ref DataTable dtInstructionArgTable )
        {
            // Reads one argument by its own ID from InstructionQn.mdb, with its data kind and data
            // type names joined in; a missing kind or type master row gives no result.
            if ( 0 == iInstructionArgID ) {
                return 50593801;	// 命令引数IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令引数テーブルより、命令引数番号を取得
            szFieldNames.Add( "D_InstructionArg.ArgNumber" );
            szFieldNames.Add( "M_DataKind.Name" );
            szFieldNames.Add( "M_DataType.Name" );

            szTableNames.Add( "D_InstructionArg" );
            szTableNames.Add( "M_DataKind" );
            szTableNames.Add( "M_DataType" );

            // Selects by argument ID, not instruction ID; the argument IDs come from
            // GetInstructionArgID.
            szConditionNames.Add( "D_InstructionArg.ID=" + iInstructionArgID.ToString() );
            szConditionNames.Add( "D_InstructionArg.DataKindID=M_DataKind.ID" );
            szConditionNames.Add( "D_InstructionArg.DataTypeID=M_DataType.ID" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            iRtn = m_cAccessDataBase.GetDataTable( "InstructionQn.mdb", true, szSQL, ref dtInstructionArgTable );
            return iRtn;
        }

        //========================================================================================
        // 機　能： 指定したＣＰＵ形名の全命令語リストを命令テーブルより取得命令名、パルス番号をリストにして返す
        // 引き数： int iCpuID -    CPU形名ID
        //          DataTable dtDBInstructionList - DB命令リスト(返値)
        // 戻り値：     int 
        // 0: 正常終了　非0: 異常終了
        //========================================================================================
        public int GetInstructionList( int iCpuID, ref DataTable dtDBInstructionList )
        {
            // Returns one row per instruction of the CPU, with four 0/1 flags telling which
            // instruction kinds it belongs to.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // The check comes after the lists are allocated; nothing is queried before it.
            if ( 0 == iCpuID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 命令テーブルより、命令名、ID、CPU形名、命令種別などを取得
            // カラムを重複なしで、LDとIL、SFC_Step、SFC_Tranの命令のみ取得
            szFieldNames.Add( "D_Instruction.ID" );
            szFieldNames.Add( "D_Instruction.Name" );
            // Each instruction is joined once per kind link, and IIf marks each joined row, so Max
            // over the group is 1 if any of its kinds has that name. For example, an instruction
            // linked to LD and IL gives rows (1,0,0,0) and (0,1,0,0), which fold into (1,1,0,0).
            szFieldNames.Add( "Max(IIf(M_InstructionKind.Name='LD',1,0)) AS LD" );
            szFieldNames.Add( "Max(IIf(M_InstructionKind.Name='IL',1,0)) AS IL" );
            szFieldNames.Add( "Max(IIf(M_InstructionKind.Name='SFC_Step',1,0)) AS SFC_Step" );
            szFieldNames.Add( "Max(IIf(M_InstructionKind.Name='SFC_Tran',1,0)) AS SFC_Tran" );

            // Four tables take part: the CPU link, the instruction itself, the kind link and the
            // kind master that holds the kind names.
            szTableNames.Add( "L_Cpu_Instruction" );
            szTableNames.Add( "D_Instruction" );
            szTableNames.Add( "L_Instruction_InstructionKind" );
            szTableNames.Add( "M_InstructionKind" );

            // The first condition limits the list to the CPU, and the other three chain the tables
            // together by ID.
            szConditionNames.Add( "L_Cpu_Instruction.CpuID=" + iCpuID.ToString() );
            szConditionNames.Add( "L_Cpu_Instruction.InstructionID=D_Instruction.ID" );
            szConditionNames.Add( "D_Instruction.ID=L_Instruction_InstructionKind.InstructionID" );
            szConditionNames.Add( "L_Instruction_InstructionKind.InstructionKindID=M_InstructionKind.ID" );

            // No sort fields are given here. The GROUP BY that follows is spliced in before the
            // final character of the generated string, so whatever that last character is stays at
            // the end. Grouping by ID and Name is what lets the Max flags fold to one row per
            // instruction.
            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            // GROUP BY x1, x2 をSQL文字列に挿入
            szSQL = szSQL.Insert( szSQL.Length - 1, "GROUP BY D_Instruction.ID, D_Instruction.Name " );

            // Reads from the instruction file resolved for this CPU.
            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructionList );
            return iRtn;
        }

        //==========================================================================================
        // 機　能： 個々の命令の情報を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionID - 命令ID
        //          DataTable dtDBInstructionInfo - DB命令情報(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //==========================================================================================
        public int GetInstructionInfo( int iCpuID, int iInstructionID, ref DataTable dtDBInstructionInfo )
        {
            // Returns the class and detail-class IDs rather than their names;
            // GetInstructionClassName and GetDetailClassName turn those IDs into names for the
            // same CPU.
            int iRtn = 0;
            string szSQL = "";

            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // Both IDs must be nonzero. The CPU ID is needed here only to choose the file, since
            // the query itself does not filter by CPU.
            if ( 0 == iCpuID || 0 == iInstructionID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 命令テーブルより、命令の情報を取得
            szFieldNames.Add( "D_Instruction.Name" );
            szFieldNames.Add( "D_Instruction.ValidOperandCount" );
            szFieldNames.Add( "D_Instruction.InstructionClassID" );
            szFieldNames.Add( "D_Instruction.DetailClassID" );
            szFieldNames.Add( "D_Instruction.Title" );
            szFieldNames.Add( "D_Instruction.Comment" );
            szFieldNames.Add( "D_Instruction.Pulse" );

            szTableNames.Add( "D_Instruction" );

            // A single-table query by instruction ID; an unknown ID gives an empty table with a
            // return of 0, not an error.
            szConditionNames.Add( "D_Instruction.ID=" + iInstructionID.ToString() );

            // Unlike the fixed-file methods, this reads the CPU's own instruction file.
            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructionInfo );
            return iRtn;
        }

        //================================================================================
        // 機　能： 命令種別名を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionClassID - 命令種別ID
        //          DataTable dtDBInstructionClassName - DB命令種別名(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //================================================================================
        public int GetInstructionClassName( int iCpuID, int iInstructionClassID, ref DataTable dtDBInstructionClassName )
        {
            // Looks up one class name in the instruction file of the given CPU, so the same class
            // ID can resolve differently for CPUs in different series.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();
            // Both the CPU ID and the class ID must be nonzero before any file lookup.
            if ( 0 == iCpuID || 0 == iInstructionClassID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 命令種別テーブルより、命令種別名を取得
            szFieldNames.Add( "M_InstructionClass.Name" );

            szTableNames.Add( "M_InstructionClass" );

            // An unknown class ID gives no rows and still returns 0.
            szConditionNames.Add( "M_InstructionClass.ID=" + iInstructionClassID.ToString() );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructionClassName );
            return iRtn;
        }

        //========================================================================================
        // 機　能： 詳細分類名を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iDetailClassID - 詳細分類ID
        //          DataTable dtDBDetailClassName - DB詳細分類名(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================================================
        public int GetDetailClassName( int iCpuID, int iDetailClassID, ref DataTable dtDBDetailClassName )
        {
            // Works the same way as GetInstructionClassName, but for the detail-class master table
            // of the CPU's file.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // Both IDs must be nonzero; a 0 detail-class ID is rejected rather than treated as
            // "none".
            if ( 0 == iCpuID || 0 == iDetailClassID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 詳細分類テーブルより、詳細分類名を取得
            szFieldNames.Add( "M_DetailClass.Name" );

            szTableNames.Add( "M_DetailClass" );

            // An unknown detail-class ID gives an empty result with a return of 0.
            szConditionNames.Add( "M_DetailClass.ID=" + iDetailClassID.ToString() );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBDetailClassName );
            return iRtn;
        }
        
        //========================================================
        // 機　能： 命令検索結果の全命令の情報を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          string szSearchKey1 - 検索文字列１
        //          string szSearchKey2 - 検索文字列２
        //          int iInstKindID - 命令種類ID
        //          int iInstClassID - 分類ID
        //          int iInstDetailClassID - 詳細分類ID
        //          int iClassCode - 分類コード
        //          int iInstCode - 命令コード
        //          DataTable dtDBInstructionRecordWithID - DB命令情報(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================
        public int GetAllInstructionRecord(
            int iCpuID, string szSearchKey1, string szSearchKey2,
            int iInstKindID, int iInstClassID, int iInstDetailClassID,
            int iClassCode, int iInstCode, ref DataTable dtDBInstructionRecordWithID
            )
        {
            // Applies the same filters as GetInstructionID, but returns full records with class
            // and detail-class names instead of only ID and name.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();
            // Only the CPU ID is required; every filter below is optional.
            if ( 0 == iCpuID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 命令テーブルより、命令の情報を取得
            szFieldNames.Add( "D_Instruction.ID" );
            szFieldNames.Add( "D_Instruction.Name" );
            szFieldNames.Add( "D_Instruction.ValidOperandCount" );
            szFieldNames.Add( "M_InstructionClass.Name" );
            szFieldNames.Add( "M_DetailClass.Name" );
            szFieldNames.Add( "D_Instruction.Title" );
            szFieldNames.Add( "D_Instruction.Comment" );
            szFieldNames.Add( "D_Instruction.Pulse" );
            szFieldNames.Add( "D_Instruction.ClassCode" );
            szFieldNames.Add( "D_Instruction.InstCode" );

            // "L_Cpu_Instruction.CpuID=*"指定用
            szTableNames.Add( "D_Instruction" );
            // The CPU and kind link tables are listed so the CPU filter and the kind filter can
            // refer to them.
            szTableNames.Add( "L_Cpu_Instruction" );
            szTableNames.Add( "L_Instruction_InstructionKind" );
            // 命令種別テーブル、詳細分類テーブル用
            szTableNames.Add( "M_InstructionClass" );
            szTableNames.Add( "M_DetailClass" );

            // CPU形名IDで絞込み
            szConditionNames.Add( "L_Cpu_Instruction.CpuID=" + iCpuID.ToString() );

            if ( 0 != szSearchKey1.Length ) {
                // The key parameters are reused to hold their condition text. An empty key stays
                // empty, so the Length checks that follow still tell which keys were given; quotes
                // are doubled as in GetInstructionID.
                szSearchKey1 = "D_Instruction.Name Like '%" + szSearchKey1.Replace( "'", "''" ) + "%'";
            }
            if ( 0 != szSearchKey2.Length ) {
                szSearchKey2 = "D_Instruction.Name Like '%" + szSearchKey2.Replace( "'", "''" ) + "%'";
            }
            // The same OR rule as in GetInstructionID: two keys are grouped in parentheses, one
            // key is added alone, and no key adds no name filter.
            if ( 0 != szSearchKey1.Length && 0 != szSearchKey2.Length ) {
                szConditionNames.Add( "(" + szSearchKey1 + " OR " + szSearchKey2 + ")" );
            } else if ( 0 != szSearchKey1.Length && 0 == szSearchKey2.Length ) {
                szConditionNames.Add( szSearchKey1 );
            } else if ( 0 == szSearchKey1.Length && 0 != szSearchKey2.Length ) {
                szConditionNames.Add( szSearchKey2 );
            }
            // For the kind, class and detail-class IDs, 0 still means no filter.
            if ( iInstKindID != 0 ) {
                szConditionNames.Add( "L_Instruction_InstructionKind.InstructionKindID=" + iInstKindID.ToString() );
            }
            if ( iInstClassID != 0 ) {
                szConditionNames.Add( "D_Instruction.InstructionClassID=" + iInstClassID.ToString() );
            }
            if ( iInstDetailClassID != 0 ) {
                szConditionNames.Add( "D_Instruction.DetailClassID=" + iInstDetailClassID.ToString() );
            }
            // Here -1 means no filter and 0 is a real value, so a caller passing 0 gets only
            // instructions with ClassCode 0; GetInstructionID would treat that 0 as no filter.
            if ( -1 != iClassCode ) {
                szConditionNames.Add( "D_Instruction.ClassCode=" + iClassCode.ToString() );
            }
            if ( -1 != iInstCode ) {
                szConditionNames.Add( "D_Instruction.InstCode=" + iInstCode.ToString() );
            }

            // These link conditions tie the CPU and kind tables to the instruction, as in
            // GetInstructionID.
            szConditionNames.Add( "L_Cpu_Instruction.InstructionID=D_Instruction.ID" );
            szConditionNames.Add( "L_Instruction_InstructionKind.InstructionID=D_Instruction.ID" );
            // 結合条件の記述
            szConditionNames.Add( "D_Instruction.InstructionClassID=M_InstructionClass.ID" );
            // These are inner joins through WHERE conditions, so instructions without matching
            // class or detail-class master rows drop out of the result.
            szConditionNames.Add( "D_Instruction.DetailClassID=M_DetailClass.ID" );

            // Sorted by name, then priority, matching the order of GetInstructionID.
            szPriorityFieldNames.Add( "D_Instruction.Name" );
            szPriorityFieldNames.Add( "D_Instruction.Priority" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );
            // GROUP BY x1, x2 をSQL文字列に挿入
            int iInstIndex = szSQL.LastIndexOf( "ORDER BY" );
            // The GROUP BY lists every selected column plus Priority, because in a grouped query
            // each selected or sorted column must be grouped. Placing it before the last ORDER BY
            // depends on that text being present. Grouping folds the duplicate rows produced when
            // an instruction has several kind links.
            szSQL = szSQL.Insert( iInstIndex, "GROUP BY D_Instruction.ID , D_Instruction.Name , D_Instruction.ValidOperandCount , M_InstructionClass.Name , M_DetailClass.Name , D_Instruction.Title , D_Instruction.Comment , D_Instruction.Pulse , D_Instruction.ClassCode , D_Instruction.InstCode , D_Instruction.Priority " );

            // Runs against the CPU's instruction file.
            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructionRecordWithID );
            return iRtn;
        }

        //========================================================================================
        // 機　能： 命令検索結果の全命令の引数情報を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionID - 命令ID
        //          DataTable dtDBInstructinArgRecord - DB引数情報(返値)
        // 戻り値：     int 
        // 0: 正常終了　非0: 異常終了
        //========================================================================================
        public int GetAllInstructionArgRecord( int iCpuID, int iInstructionID, ref DataTable dtDBInstructinArgRecord )
        {
            // Returns every argument of one instruction, with kind and type names, from the CPU's
            // instruction file.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // Both IDs must be nonzero.
            if ( 0 == iCpuID || 0 == iInstructionID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // SQL文作成
            // 命令引数テーブルより、命令引数の情報を取得
            szFieldNames.Add( "D_InstructionArg.ArgNumber" );
            szFieldNames.Add( "M_DataKind.Name" );
            szFieldNames.Add( "M_DataType.Name" );

            szTableNames.Add( "D_InstructionArg" );
            szTableNames.Add( "M_DataKind" );
            szTableNames.Add( "M_DataType" );

            // Filtering by instruction ID returns all its arguments at once, replacing a
            // GetInstructionArgIDEx call followed by one GetInstructionArgRecordEx call per
            // argument.
            szConditionNames.Add( "D_InstructionArg.InstructionID=" + iInstructionID.ToString() );
            // 結合条件の記述
            szConditionNames.Add( "D_InstructionArg.DataKindID=M_DataKind.ID" );
            szConditionNames.Add( "D_InstructionArg.DataTypeID=M_DataType.ID" );

            // Sorted by argument number so rows follow argument order.
            szPriorityFieldNames.Add( "D_InstructionArg.ArgNumber" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructinArgRecord );
            return iRtn;
        }

        //========================================================
        // 機　能： 特定の命令のデフォルト情報を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionID - 命令ID
        //          DataTable dtDBInstructionRecord - DB命令情報(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================
        public int GetInstructionRecordEx( int iCpuID, int iInstructionID, ref DataTable dtDBInstructionRecord )
        {
            // Runs the same query as GetInstructionRecord, but against the instruction file of the
            // given CPU instead of InstructionQn.mdb.
            if ( 0 == iCpuID || 0 == iInstructionID ) {
                return 50593801;	// 命令IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // 命令テーブルより、命令名、パルスなどを取得
            szFieldNames.Add( "D_Instruction.Name" );
            szFieldNames.Add( "D_Instruction.ValidOperandCount" );
            szFieldNames.Add( "M_InstructionClass.Name" );
            szFieldNames.Add( "M_DetailClass.Name" );
            szFieldNames.Add( "D_Instruction.Title" );
            szFieldNames.Add( "D_Instruction.Comment" );
            szFieldNames.Add( "D_Instruction.Pulse" );
            szFieldNames.Add( "D_Instruction.ClassCode" );
            szFieldNames.Add( "D_Instruction.InstCode" );

            szTableNames.Add( "D_Instruction" );
            szTableNames.Add( "M_InstructionClass" );
            szTableNames.Add( "M_DetailClass" );

            szConditionNames.Add( "D_Instruction.ID=" + iInstructionID.ToString() );
            szConditionNames.Add( "D_Instruction.InstructionClassID=M_InstructionClass.ID" );
            szConditionNames.Add( "D_Instruction.DetailClassID=M_DetailClass.ID" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructionRecord );

            return iRtn;
        }

        //========================================================
        // 機　能： 特定の命令の命令引数IDを命令引数から取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionID - 命令ID
        //          DataTable dtDBIDTable - 命令引数ID(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================
        public int GetInstructionArgIDEx( int iCpuID, int iInstructionID, ref DataTable dtDBIDTable )
        {
            // Same query as GetInstructionArgID, ordered by argument number, but read from the
            // CPU's instruction file.
            if ( 0 == iCpuID || 0 == iInstructionID ) {
                return 50593801;	// 命令IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // 命令引数テーブルより、該当IDを取得
            szFieldNames.Add( "D_InstructionArg.ID" );
            szFieldNames.Add( "D_InstructionArg.ID" );

            szTableNames.Add( "D_InstructionArg" );

            // Selects the arguments of the instruction; the resulting IDs feed
            // GetInstructionArgRecordEx and GetInstructionArgDeviceIDEx.
            szConditionNames.Add( "D_InstructionArg.InstructionID=" + iInstructionID.ToString() );

            szPriorityFieldNames.Add( "D_InstructionArg.ArgNumber" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBIDTable );
            return iRtn;
        }

        //================================================================================================
        // 機　能： 特定の命令の命令引数情報を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionArgID - 命令引数ID
        //          DataTable dtDBInstructinArgRecord - DB命令引数情報(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //================================================================================================
        public int GetInstructionArgRecordEx( int iCpuID, int iInstructionArgID, ref DataTable dtDBInstructinArgRecord )
        {
            // Same query as GetInstructionArgRecord, but read from the CPU's instruction file.
            if ( 0 == iCpuID || 0 == iInstructionArgID ) {
                return 50593801;	// 命令引数IDパラメータエラー
            }

            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // 命令引数テーブルより、命令引数番号を取得
            szFieldNames.Add( "D_InstructionArg.ArgNumber" );
            szFieldNames.Add( "M_DataKind.Name" );
            szFieldNames.Add( "M_DataType.Name" );

            szTableNames.Add( "D_InstructionArg" );
            szTableNames.Add( "M_DataKind" );
            szTableNames.Add( "M_DataType" );

            // Filters by the argument's own ID, so at most one row is expected.
            szConditionNames.Add( "D_InstructionArg.ID=" + iInstructionArgID.ToString() );
            szConditionNames.Add( "D_InstructionArg.DataKindID=M_DataKind.ID" );
            szConditionNames.Add( "D_InstructionArg.DataTypeID=M_DataType.ID" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref dtDBInstructinArgRecord );
            return iRtn;
        }

        //========================================================================================================
        // 機　能： 特定命令の命令引数デバイスＩＤ及びデバイス名を取得する
        // 引き数： int iCpuID - CPU形名ID
        //          int iInstructionArgID - 命令引数ID
        //          DataTable dtDBIDTable - 命令引数デバイスＩＤ及びデバイス名(返値)
        // 戻り値： int 
        // 0: 正常終了　非0: 異常終了
        //========================================================================================================
        public int GetInstructionArgDeviceIDEx( int iCpuID, int iInstructionArgID, ref DataTable dtDBIDTable )
        {
            // Follows the same steps as GetInstructionArgDeviceID, except that the link rows come
            // from the CPU's instruction file; device names still come from Cpu.mdb.
            if ( 0 == iCpuID || 0 == iInstructionArgID ) {
                return 50593801;	// 命令引数IDパラメータエラー
            }
            
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            // 命令語データベースファイル名を取得
            iRtn = LocalSetMdbFileName( iCpuID );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // As in GetInstructionArgDeviceID, both tables must sit in one DataSet for the
            // relation to work.
            System.Data.DataSet dsDB = new System.Data.DataSet();

            // 命令引数テーブルより該当命令引数ＩＤを持つ良デバイスＩＤを取得
            DataTable InstArg = dsDB.Tables.Add( "InstructionArg" );
            szFieldNames.Add( "L_InstructionArg_Device.*" );

            szTableNames.Add( "L_InstructionArg_Device" );

            szConditionNames.Add( "L_InstructionArg_Device.InstructionArgID=" + iInstructionArgID.ToString() );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            // The link rows come from the file resolved for this CPU.
            iRtn = m_cAccessDataBase.GetDataTable( m_szMdbFileName, true, szSQL, ref InstArg );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // デバイスIDよりデバイス名を取得
            szSQL = "";
            // The condition list is cleared, so every device row is read, again without any sort
            // order.
            szFieldNames.Clear();
            szTableNames.Clear();
            szConditionNames.Clear();

            DataTable DevTable = dsDB.Tables.Add( "Device" );
            szFieldNames.Add( "D_Device.ID" );
            szFieldNames.Add( "D_Device.Name" );

            szTableNames.Add( "D_Device" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, false );

            // Device names are always read from Cpu.mdb, whichever CPU file held the links.
            iRtn = m_cAccessDataBase.GetDataTable( "Cpu.mdb", true, szSQL, ref DevTable );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // リレーションを設定
            DataColumn ArgDevCol = InstArg.Columns[ "DeviceID" ];	// MasterDeviceID
            DataColumn DevArgCol = DevTable.Columns[ "ID" ];		// DeviceID
            DataRelation dsrelation = new DataRelation( "ArgDevice", DevArgCol, ArgDevCol );
            // Adding the relation enforces a unique D_Device.ID and a matching device for every
            // DeviceID, and throws otherwise.
            dsDB.Relations.Add( dsrelation );

            // 表示用データを準備
            DataColumn IDCol = new DataColumn( "ID" );
            IDCol.DataType = System.Type.GetType( "System.Int32" );
            // The caller's table must not already have ID or Name columns.
            dtDBIDTable.Columns.Add( IDCol );

            DataColumn NameCol = new DataColumn( "Name" );
            NameCol.DataType = System.Type.GetType( "System.String" );
            dtDBIDTable.Columns.Add( NameCol );

            // 表示用データを表示用テーブルへ追加
            for ( int i = 0; i < InstArg.Rows.Count; i++ ) {
                // One output row per link row, in read order: ID is the link's DeviceID, and Name
                // comes from the parent device row.
                DataRow row = dtDBIDTable.NewRow();
                DataRow ArgRow = InstArg.Rows[ i ];
                DataRow DevRow = InstArg.Rows[ i ].GetParentRow( dsrelation );
                row[ "ID" ] = ArgRow[ "DeviceID" ];
                row[ "Name" ] = DevRow[ "Name" ];
                dtDBIDTable.Rows.Add( row );
            }

            // An argument with no device links gives an empty table with the two columns.
            return 0;
        }
        
        //====================================================================================================
        // 機　能：  命令語データベースファイル名のメンバ変数を設定する
        // 引き数：  int iCpuID - CPU形名ID
        // 戻り値：  int 
        // 0: 正常終了　非0: 異常終了
        //====================================================================================================
        private int LocalSetMdbFileName( int iCpuID )
        {
            // Maps a CPU ID to its instruction file name and caches it, so repeated calls for the
            // same CPU skip the query.
            int iRtn = 0;
            string szSQL = "";
            System.Collections.ArrayList szFieldNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szTableNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szConditionNames = new System.Collections.ArrayList();
            System.Collections.ArrayList szPriorityFieldNames = new System.Collections.ArrayList();

            DataTable dtCpuSeries = new DataTable();

            // Rejecting 0 also keeps the initial m_iCpuID of 0 from ever counting as a cached
            // match.
            if ( 0 == iCpuID ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }

            // 既に設定していたら、処理終了
            if ( m_iCpuID == iCpuID ) {
                // Cache hit: the stored name already belongs to this CPU. Alternating between two
                // CPU IDs queries Cpu.mdb on every switch.
                return 0;
            }

            // SQL文作成
            // CPUテーブルよりCPU系列名を取得
            szFieldNames.Add( "M_CpuSeries.Name" );

            // The CPU table gives the series ID, and the series master table gives the series name
            // that the file name is built from.
            szTableNames.Add( "D_Cpu" );
            szTableNames.Add( "M_CpuSeries" );

            szConditionNames.Add( "D_Cpu.ID=" + iCpuID.ToString() );
            szConditionNames.Add( "D_Cpu.CpuSeriesID=M_CpuSeries.ID" );

            szSQL = m_cAccessDataBase.MakeSQLString( szFieldNames, szTableNames, szConditionNames, szPriorityFieldNames, true );

            // The series always comes from Cpu.mdb, whichever CPU is requested.
            iRtn = m_cAccessDataBase.GetDataTable( "Cpu.mdb", true, szSQL, ref dtCpuSeries );
            if ( 0 != iRtn ) {
                return iRtn;
            }

            // No row means the CPU ID is unknown; the parameter error is returned, and both fields
            // keep their previous values.
            if ( 0 == dtCpuSeries.Rows.Count ) {
                return 50593801;	// CPU形名IDパラメータエラー
            }
            // 命令語DBファイル名作成及び設定
            m_iCpuID = iCpuID;
            // Both fields are set only after a successful lookup, and only the first column of the
            // first row is used; for example, series name X gives "InstructionX.mdb".
            m_szMdbFileName = "Instruction" + dtCpuSeries.Rows[ 0 ].ItemArray[ 0 ].ToString() + ".mdb";

            // iRtn still holds 0 from the successful query at this point.
            return iRtn;
        }
    }
}
