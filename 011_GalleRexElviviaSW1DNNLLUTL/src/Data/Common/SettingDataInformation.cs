/*
 * Holds three integers describing one setting item: its data type, index and size. They are set by
 * the constructor and can be changed through plain properties.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    public class SettingDataInformation
    {
        private int dataType;
        private int index;
        private int size;

        public int DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public int Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        /// <summary>
        /// Stores the arguments as given, without checks.
        /// </summary>
        public SettingDataInformation(int _dataType,int _index,int _size)
        {
            this.dataType = _dataType;
            this.index = _index;
            this.size = _size;
        }
    }
}
