using System.Drawing.Design;
using System.Windows.Forms;


/* 통합 자원명 */
using Resource = BELLERIA.Resources.FD.GUI.Win.Common.FDMessageBox.Resource;

namespace BELLERIA.GUI.Win.Common
{
    /// <summary>
    /// MessageBox(메세지 박스) 관련 정제된 Class 입니다.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// 메세지 창을 출력합니다.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text);
        }

        /// <summary>
        /// 표시할 text, caption, 버튼을 지정하여 메세지 창을 출력합니다.
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="Caption"></param>
        /// <param name="Buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(string Text, string Caption, MessageBoxButtons Buttons)
        {
            return System.Windows.Forms.MessageBox.Show(Text, Caption, Buttons);
        }

        /// <summary>
        /// Yes/No, 아이콘 질문, 호출 윈도우 소유, 사용자 메세지표시, 기본 캡션 리소스 사용, 기본 선택 버튼 설정
        /// <para> 사용 : 삭제 <paramref name="text"/> </para>
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionDelete(IWin32Window owner, string text)
        {
            string caption = Resource.CAPTION_DELETE;

            return ShowQuestionDelete(owner, text, caption);
        }

        /// <summary>
        /// Yes/No, 아이콘 질문, 호출 윈도우 소유, 사용자 표시 캡션, 사용자 메세지표시, 기본 선택 버튼 설정
        /// <para> 사용 : 삭제 <paramref name="text"/> </para>
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionDelete(IWin32Window owner, string text, string caption)
        {
            // The resource message is a format string; text fills its first placeholder, so braces
            // inside text are taken as literal and cannot break the format.
            string message = string.Format(Resource.MESSAGE_DELETE, text);

            return System.Windows.Forms.MessageBox.Show(owner,
                                                        message,
                                                        caption,
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button2,
                                                        0);
        }

        /// <summary>
        /// Yes/No, 아이콘 질문, 호출 윈도우 소유, 기본 메세지 리소스 사용, 기본 캡션 리소스 사용, 기본 선택 버튼 설정
        /// <para> 사용 : 취소 경고 </para>
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionUndo(Control owner)
        {
            // The dialog is owned by the control's form; FindForm returns null for a control not
            // yet on a form, and the box then shows without an owner.
            return ShowQuestionUndo((IWin32Window)owner.FindForm());
        }

        /// <summary>
        /// Yes/No, 아이콘 질문, 호출 윈도우 소유, 기본 메세지 리소스 사용, 기본 캡션 리소스 사용, 기본 선택 버튼 설정
        /// <para> 사용 : 취소 경고 </para>
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionUndo(IWin32Window owner)
        {
            // An empty caption makes the overload below use the default undo caption.
            return ShowQuestionUndo(owner, string.Empty);
        }

        /// <summary>
        /// Yes/No, 아이콘 질문, 호출 윈도우 소유, 기본 메세지 리소스 사용, 기본 캡션 리소스 사용, 기본 선택 버튼 설정
        /// <para> 사용 : 취소 경고 </para>
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static DialogResult ShowQuestionUndo(IWin32Window owner, string caption)
        {
            string text = Resource.MESSAGE_UNDO;
            // A null, empty or whitespace caption is replaced by the resource caption, so the box
            // never shows a blank title.
            if (string.IsNullOrWhiteSpace(caption))
            {
                caption = Resource.CAPTION_UNDO;
            }

            return System.Windows.Forms.MessageBox.Show(owner,
                                                        text,
                                                        caption,
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button2,
                                                        0);
        }

        /// <summary>
        /// OK, 아이콘 경고, 기본 캡션 리소스 사용, 사용자 메세지표시
        /// <para> 사용 : 에러 <paramref name="text"/> </para>
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult ShowError(string text)
        {
            // Unlike FDMessageBox.ShowError, the text is shown as given, with no resource lookup
            // or fallback, and the caption is always the resource one.
            string caption = Resource.CAPTION_ERROR;

            return System.Windows.Forms.MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Passes every display option through in one call, including a help file path that adds a
        /// Help button.
        /// </summary>
        private static DialogResult ShowCore(IWin32Window owner,
                                             string text,
                                             string caption,
                                             MessageBoxButtons buttons,
                                             MessageBoxIcon icon,
                                             MessageBoxDefaultButton defaultButton,
                                             MessageBoxOptions options,
                                             string helpFilePath)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options, helpFilePath);
        }
    }
}
