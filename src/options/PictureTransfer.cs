/*
 * Binds PictureSelect controls to named picture options in an OptionStore. AddPictureSelect
 * subscribes to each control and records its option name under the control's Name. LoadFromStore
 * pushes stored values into the controls, and each user change is written back through
 * PictureChanged. LoadFromDefaults first overwrites the store with the defaults and then reloads.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.Options
{
    internal class PictureTransfer
    {

        /// <summary>
        /// Stored boxed in the Collection; each cast unboxes a copy of the pairing.
        /// </summary>
        private struct PictureInfo
        {
            public PictureSelect PictureSelect;
            public string PictureName;

            public PictureInfo(ref PictureSelect PictureSelect, ref string PictureName)
            {
                this.PictureSelect = PictureSelect;
                this.PictureName = PictureName;
            }
        }

        private OptionStore m_oOptionStore;
        private Collection m_oPictureSelects;

        public PictureTransfer(ref OptionStore MyOptionStore)
        {
            m_oPictureSelects = new Collection();
            m_oOptionStore = MyOptionStore;
        }

        public void AddPictureSelect(ref PictureSelect NewPictureSelect, ref string PictureName)
        {
            NewPictureSelect.PictureChanged += PictureChanged;
            // The control's Name is the collection key, so every registered control needs a unique
            // name, because Collection.Add throws on a duplicate key.
            m_oPictureSelects.Add(new PictureInfo(ref NewPictureSelect, ref PictureName), NewPictureSelect.Name);
        }

        public void LoadFromStore(string GroupName = "")
        {
            foreach (object PictureInfoObj in m_oPictureSelects)
            {
                var info = (PictureInfo)PictureInfoObj;
                // An empty GroupName matches every option; otherwise only options whose store
                // group equals it are loaded. Setting Picture raises PictureChanged, which writes
                // the same value back to the store.
                if (Operators.CompareString(GroupName, "", false) == 0 | Operators.CompareString(m_oOptionStore.get_PictureGroupName(info.PictureName), GroupName, false) == 0)
                {
                    info.PictureSelect.Picture = m_oOptionStore.get_Picture(info.PictureName);
                }
            }
        }

        public void LoadFromDefaults(string GroupName = "")
        {
            foreach (object PictureInfoObj in m_oPictureSelects)
            {
                var info = (PictureInfo)PictureInfoObj;
                if (Operators.CompareString(GroupName, "", false) == 0 | Operators.CompareString(m_oOptionStore.get_PictureGroupName(info.PictureName), GroupName, false) == 0)
                {
                    // The defaults go into the store first so that the LoadFromStore call below
                    // carries them into the controls.
                    m_oOptionStore.set_Picture(info.PictureName, m_oOptionStore.get_PictureDefault(info.PictureName));
                }
            }

            LoadFromStore(GroupName);
        }

        private void PictureChanged(ref PictureSelect sender, string NewPicture)
        {
            // The option is found by the control's current Name, so the control must not be
            // renamed after it is registered.
            var info = (PictureInfo)m_oPictureSelects[sender.Name];
            string PictureName = info.PictureName;
            m_oOptionStore.set_Picture(PictureName, NewPicture);
        }

        public void Destroy()
        {
            m_oOptionStore = null;
            m_oPictureSelects = null;
        }
    }
}
