/*
 * Orders the rows of a file ListView by reading the FileDirectoryInfo stored in each row's Tag.
 * Folders come before files in either direction. Rows of the same kind compare by name, size or
 * last write time according to Column, with name as the tie-breaker. Order decides whether that
 * result is used as is, negated, or replaced by 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// ファイル一覧ListViewのソート用クラス
    /// </summary>
    internal class FileListViewColumnSorter : IComparer
    {
        /// <summary>
        /// ソートすべき列番号
        /// </summary>
        private int column;

        /// <summary>
        /// 現在の昇順または降順ソートの順番
        /// </summary>
        private SortOrder order;

        /// <summary>
        /// ソートすべきの列番号
        /// </summary>
        public int Column {
            get {
                return this.column;
            }
            set {
                this.column = value;
            }
        }

        /// <summary>
        /// ソート順
        /// </summary>
        public SortOrder Order {
            get {
                return this.order;
            }
            set {
                this.order = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileListViewColumnSorter()
        {
            this.column = 0;
            // Starts on the name column with SortOrder.None, under which Compare returns 0 for
            // every pair.
            this.order = SortOrder.None;
        }

        /// <summary>
        /// ソート比較
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            ListViewItem itemX = x as ListViewItem;
            ListViewItem itemY = y as ListViewItem;

            FileDirectoryInfo fileInfoX = itemX.Tag as FileDirectoryInfo;
            FileDirectoryInfo fileInfoY = itemY.Tag as FileDirectoryInfo;
            int compareResult = this.Compare(fileInfoX, fileInfoY);

            if (this.order == SortOrder.Ascending) {
                return compareResult;
            } else if (this.order == SortOrder.Descending) {
                // Descending negates only the column result. The folder-before-file result is
                // taken first and left unchanged, so a folder compared with a file gives -1 in
                // both orders.
                int attributeResult = this.CompareAttributes(fileInfoX, fileInfoY);
                return (attributeResult != 0) ? attributeResult : (-compareResult);
            } else {
                // SortOrderが未選択の場合、ソートを行わないように戻り0を返却
                return 0;
            }
        }

        /// <summary>
        /// ソート比較
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int Compare(FileDirectoryInfo x, FileDirectoryInfo y)
        {
            int result = 0;

            // フォルダ属性をチェック
            result = this.CompareAttributes(x, y);
            if (result != 0) {
                // フォルダ属性で差異が生じた場合は先に判定して表示
                return result;
            }

            // A Column value other than 0, 1 or 2 leaves the result at 0 and falls through to name
            // order.
            switch (this.column) {
                case 0: // ファイル名
                    result = String.Compare(x.Name, y.Name);
                    break;
                case 1: // 容量
                    result = Decimal.Compare(x.Length, y.Length);
                    break;
                case 2: // 修正日時
                    result = DateTime.Compare(x.LastWriteTime, y.LastWriteTime);
                    break;
            }

            // Equal sizes or write times fall back to name order. String.Compare without options
            // is case-sensitive and uses the current culture.
            if (result != 0) {
                return result;
            }

            // 上記比較をクリアした場合はファイル名順に並び替えを行う
            return String.Compare(x.Name, y.Name);
        }

        /// <summary>
        /// ファイルの属性比較処理を対応する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int CompareAttributes(FileDirectoryInfo x, FileDirectoryInfo y)
        {
            int result = 0;

            // ファイルの属性で昇順降順選択を行わずに、
            // フォルダ⇒ファイルの順番で表示を行う。
            if (this.IsDirectory(x)) {
                // Gives -1 when only x is a folder, 1 when only y is, and 0 when both or neither
                // are.
                result = this.IsDirectory(y) ? 0 : -1;
            } else {
                result = this.IsDirectory(y) ? 1 : 0;
            }

            return result;
        }

        /// <summary>
        /// ファイルの属性を確認する
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private bool IsDirectory(FileDirectoryInfo fileInfo)
        {
            // Any set DIRECTORY bit in Attributes marks the entry as a folder.
            if ((fileInfo.Attributes & UnitFileAttributes.DIRECTORY) > 0) {
                return true;
            }

            return false;
        }
    }
}
