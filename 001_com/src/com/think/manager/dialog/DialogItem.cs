/*
 * Describes one dialog or message request: its kind, text, icon, callback receiver and method
 * names, and flags that change how it is shown. ComponentId maps the kind and flags to a numeric
 * id and caches it. Equals and GetHashCode treat two items as the same when request type, dialog
 * type, confirm type and content match.
 */
using System.Text;
using UnityEngine;
using Thrift.Protocol;

namespace com.think.manager.dialog
{
    public class DialogItem
    {
        /// <summary>
        /// Cached ComponentId result; 0 means not yet computed, so a kind that maps to nothing is
        /// recomputed on every read.
        /// </summary>
        private int componentId = 0;

        public DialogType dialogType { get; set; }

        public bool CallbackSelection { get; set; }


        public byte requestType { get; set; }

        public byte confirmType { get; set; }

        public string content { get; set; }

        public string icon { get; set; }

        public bool isChecked { get; set; }

        public int uid { get; set; }

        public GameObject eventReceiver { get; set; }

        public string applyFunctionName { get; set; }

        public string cancelFunctionName { get; set; }

        public bool isNoCancel { get; set; }

        public object eventValue { get; set; }

        public bool isAutoClose { get; set; }

        public TBase response { get; set; }

        public bool IsSystemMessage { get; set; }

        public int ComponentId
        {
            get
            {
                // The id is fixed at the first read that yields a non-zero value, and later
                // changes to dialogType, isChecked, isNoCancel or icon do not alter it. For a
                // Dialog, isChecked wins over isNoCancel: isChecked false with isNoCancel true
                // gives 7103, and both false give 7102.
                if (componentId == 0)
                {
                    switch (dialogType)
                    {
                        case DialogType.Dialog:
                            componentId = isChecked ? 7101 : (isNoCancel ? 7103 : 7102);
                            break;
                        case DialogType.Message:
                            componentId = string.IsNullOrEmpty(icon) ? 7104 : 7105;
                            break;
                        case DialogType.Notice:
                            componentId = 7106;
                            break;
                        case DialogType.Trumpet:
                            componentId = 7118;
                            break;
                        case DialogType.PlayerLevelUp:
                            componentId = 7107;
                            break;
                        case DialogType.SSS:
                            componentId = 7115;
                            break;
                        default:
                            break;
                    }
                }
                return componentId;
            }
        }

        /// <summary>
        /// Only requestType, dialogType, confirmType and content count; icon, uid, receiver and the
        /// other fields are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            DialogItem t = obj as DialogItem;
            if (null == t) return false;
            if (requestType == t.requestType && dialogType == t.dialogType && confirmType == t.confirmType && content == t.content) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Puts requestType in the low byte, confirmType from bit 8 and dialogType from bit 16,
            // then mixes in the content hash. For example, requestType 1, confirmType 2 and a
            // dialogType value of 3 give 1 ^ 512 ^ 196608 = 197121 before the content hash. It
            // uses the same fields as Equals, so equal items hash alike.
            return requestType ^ (confirmType << 8) ^ ((int)dialogType << 16) ^ (content == null ? 0 : content.GetHashCode());
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DialogItem[");
            builder.Append("dialogType=" + dialogType);
            builder.Append(",requestType=" + requestType);
            builder.Append(",confirmType=" + confirmType);
            builder.Append(",content=" + content);
            builder.Append(",icon=" + icon);
            builder.Append(",isChecked=" + isChecked);
            builder.Append(",uid=" + uid);
            builder.Append(",eventReceiver=" + eventReceiver);
            builder.Append(",applyFunctionName=" + applyFunctionName);
            builder.Append(",cancelFunctionName=" + cancelFunctionName);
            builder.Append(",eventValue=" + eventValue);
            builder.Append(",IsSystemMessage=" + IsSystemMessage);
            builder.Append("]");
            return builder.ToString();
        }
    }

}
