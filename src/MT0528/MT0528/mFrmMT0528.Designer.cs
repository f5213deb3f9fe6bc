namespace MT0528
{
    public partial class mFrmMT0528
    {
        #region プロパティ
        private NnsTextBox.NnsTextBox txt伝票番号From
        {
            get { return _txt伝票番号From; }
            set
            {
                if (_txt伝票番号From != null)
                {
                    _txt伝票番号From.KeyDown -= new System.Windows.Forms.KeyEventHandler(txt伝票番号From_KeyDown);
                    _txt伝票番号From.LostFocus -= new System.EventHandler(txt伝票番号From_LostFocus);
                }
                _txt伝票番号From = value;
                if (_txt伝票番号From != null)
                {
                    _txt伝票番号From.KeyDown += new System.Windows.Forms.KeyEventHandler(txt伝票番号From_KeyDown);
                    _txt伝票番号From.LostFocus += new System.EventHandler(txt伝票番号From_LostFocus);
                }
            }
        }
        internal virtual System.Windows.Forms.Label lbl伝票番号
        {
            get { return _lbl伝票番号; }
            set { _lbl伝票番号 = value; }
        }
        internal virtual System.Windows.Forms.Label lbl日付NmFrom
        {
            get { return _lbl日付NmFrom; }
            set { _lbl日付NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl時間NmFrom
        {
            get { return _lbl時間NmFrom; }
            set { _lbl時間NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl店舗NmFrom
        {
            get { return _lbl店舗NmFrom; }
            set { _lbl店舗NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl大分類NmFrom
        {
            get { return _lbl大分類NmFrom; }
            set { _lbl大分類NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl分類NmFrom
        {
            get { return _lbl分類NmFrom; }
            set { _lbl分類NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lblメーカーNmFrom
        {
            get { return _lblメーカーNmFrom; }
            set { _lblメーカーNmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl仕入NmFrom
        {
            get { return _lbl仕入NmFrom; }
            set { _lbl仕入NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl部門NmFrom
        {
            get { return _lbl部門NmFrom; }
            set { _lbl部門NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lblクラスNmFrom
        {
            get { return _lblクラスNmFrom; }
            set { _lblクラスNmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl商品NmFrom
        {
            get { return _lbl商品NmFrom; }
            set { _lbl商品NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl商品NmTo
        {
            get { return _lbl商品NmTo; }
            set { _lbl商品NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lblクラスNmTo
        {
            get { return _lblクラスNmTo; }
            set { _lblクラスNmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lblメーカーNmTo
        {
            get { return _lblメーカーNmTo; }
            set { _lblメーカーNmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl仕入NmTo
        {
            get { return _lbl仕入NmTo; }
            set { _lbl仕入NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl部門NmTo
        {
            get { return _lbl部門NmTo; }
            set { _lbl部門NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl分類NmTo
        {
            get { return _lbl分類NmTo; }
            set { _lbl分類NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl大分類NmTo
        {
            get { return _lbl大分類NmTo; }
            set { _lbl大分類NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl店舗NmTo
        {
            get { return _lbl店舗NmTo; }
            set { _lbl店舗NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl時間NmTo
        {
            get { return _lbl時間NmTo; }
            set { _lbl時間NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl日付NmTo
        {
            get { return _lbl日付NmTo; }
            set { _lbl日付NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl日付Note
        {
            get { return _lbl日付Note; }
            set { _lbl日付Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl時間Note
        {
            get { return _lbl時間Note; }
            set { _lbl時間Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl店舗Note
        {
            get { return _lbl店舗Note; }
            set { _lbl店舗Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl大分類Note
        {
            get { return _lbl大分類Note; }
            set { _lbl大分類Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl分類Note
        {
            get { return _lbl分類Note; }
            set { _lbl分類Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl部門Note
        {
            get { return _lbl部門Note; }
            set { _lbl部門Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl仕入Note
        {
            get { return _lbl仕入Note; }
            set { _lbl仕入Note = value; }
        }
        internal virtual System.Windows.Forms.Label lblメーカーNote
        {
            get { return _lblメーカーNote; }
            set { _lblメーカーNote = value; }
        }
        internal virtual System.Windows.Forms.Label lblクラスNote
        {
            get { return _lblクラスNote; }
            set { _lblクラスNote = value; }
        }
        internal virtual System.Windows.Forms.Label lbl商品Note
        {
            get { return _lbl商品Note; }
            set { _lbl商品Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl伝票番号NmFrom
        {
            get { return _lbl伝票番号NmFrom; }
            set { _lbl伝票番号NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl振替区分NmFrom
        {
            get { return _lbl振替区分NmFrom; }
            set { _lbl振替区分NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl区分NmFrom
        {
            get { return _lbl区分NmFrom; }
            set { _lbl区分NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl端末番号NmFrom
        {
            get { return _lbl端末番号NmFrom; }
            set { _lbl端末番号NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl棚番号NmFrom
        {
            get { return _lbl棚番号NmFrom; }
            set { _lbl棚番号NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lblレジ番号NmFrom
        {
            get { return _lblレジ番号NmFrom; }
            set { _lblレジ番号NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl酒級NmFrom
        {
            get { return _lbl酒級NmFrom; }
            set { _lbl酒級NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl客層NmFrom
        {
            get { return _lbl客層NmFrom; }
            set { _lbl客層NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl顧客NmFrom
        {
            get { return _lbl顧客NmFrom; }
            set { _lbl顧客NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl担当NmFrom
        {
            get { return _lbl担当NmFrom; }
            set { _lbl担当NmFrom = value; }
        }
        internal virtual System.Windows.Forms.Label lbl伝票番号NmTo
        {
            get { return _lbl伝票番号NmTo; }
            set { _lbl伝票番号NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl振替区分NmTo
        {
            get { return _lbl振替区分NmTo; }
            set { _lbl振替区分NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl区分NmTo
        {
            get { return _lbl区分NmTo; }
            set { _lbl区分NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl端末番号NmTo
        {
            get { return _lbl端末番号NmTo; }
            set { _lbl端末番号NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl棚番号NmTo
        {
            get { return _lbl棚番号NmTo; }
            set { _lbl棚番号NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lblレジ番号NmTo
        {
            get { return _lblレジ番号NmTo; }
            set { _lblレジ番号NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl酒級NmTo
        {
            get { return _lbl酒級NmTo; }
            set { _lbl酒級NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl客層NmTo
        {
            get { return _lbl客層NmTo; }
            set { _lbl客層NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl顧客NmTo
        {
            get { return _lbl顧客NmTo; }
            set { _lbl顧客NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl担当NmTo
        {
            get { return _lbl担当NmTo; }
            set { _lbl担当NmTo = value; }
        }
        internal virtual System.Windows.Forms.Label lbl担当Note
        {
            get { return _lbl担当Note; }
            set { _lbl担当Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl顧客Note
        {
            get { return _lbl顧客Note; }
            set { _lbl顧客Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl客層Note
        {
            get { return _lbl客層Note; }
            set { _lbl客層Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl酒級Note
        {
            get { return _lbl酒級Note; }
            set { _lbl酒級Note = value; }
        }
        internal virtual System.Windows.Forms.Label lblレジ番号Note
        {
            get { return _lblレジ番号Note; }
            set { _lblレジ番号Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl棚番号Note
        {
            get { return _lbl棚番号Note; }
            set { _lbl棚番号Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl端末番号Note
        {
            get { return _lbl端末番号Note; }
            set { _lbl端末番号Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl区分Note
        {
            get { return _lbl区分Note; }
            set { _lbl区分Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl振替区分Note
        {
            get { return _lbl振替区分Note; }
            set { _lbl振替区分Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl伝票番号Note
        {
            get { return _lbl伝票番号Note; }
            set { _lbl伝票番号Note = value; }
        }
        internal virtual System.Windows.Forms.Label lbl売変
        {
            get { return _lbl売変; }

            set
            {
                if (_lbl売変 != null)
                {
                    _lbl売変.MouseClick -= lbl売変_MouseClick;
                }
                _lbl売変 = value;
                if (_lbl売変 != null)
                {
                    _lbl売変.MouseClick += lbl売変_MouseClick;
                }
            }

        }

        internal virtual System.Windows.Forms.Label lbl委託
        {
            get { return _lbl委託; }
            set { _lbl委託 = value; }
        }
        internal virtual System.Windows.Forms.Label lbl移動先店舗
        {
            get { return _lbl移動先店舗; }

            set
            {
                if (_lbl移動先店舗 != null)
                {
                    _lbl移動先店舗.MouseClick -= lbl移動先店舗_MouseClick;
                }
                _lbl移動先店舗 = value;
                if (_lbl移動先店舗 != null)
                {
                    _lbl移動先店舗.MouseClick += lbl移動先店舗_MouseClick;
                }
            }

        }

        internal virtual System.Windows.Forms.Label lbl年月
        {
            get { return _lbl年月; }

            set
            {
                if (_lbl年月 != null)
                {
                    _lbl年月.MouseClick -= lbl年月_MouseClick;
                }
                _lbl年月 = value;
                if (_lbl年月 != null)
                {
                    _lbl年月.MouseClick += lbl年月_MouseClick;
                }
            }

        }

        internal virtual System.Windows.Forms.Label lbl伝票日付
        {
            get { return _lbl伝票日付; }

            set
            {
                if (_lbl伝票日付 != null)
                {
                    _lbl伝票日付.MouseClick -= lbl伝票日付_MouseClick;
                }
                _lbl伝票日付 = value;
                if (_lbl伝票日付 != null)
                {
                    _lbl伝票日付.MouseClick += lbl伝票日付_MouseClick;
                }
            }

        }

        internal virtual System.Windows.Forms.Label lbl入荷日付
        {
            get { return _lbl入荷日付; }

            set
            {
                if (_lbl入荷日付 != null)
                {
                    _lbl入荷日付.MouseClick -= lbl入荷日付_MouseClick;
                }
                _lbl入荷日付 = value;
                if (_lbl入荷日付 != null)
                {
                    _lbl入荷日付.MouseClick += lbl入荷日付_MouseClick;
                }
            }
        }
        #endregion
    }
}
