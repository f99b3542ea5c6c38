/*
 * Share button that posts a fixed message together with the current stage's image. CallSNS runs a
 * coroutine that first prepares the image path for the platform and then passes it to
 * SocialConnector.Share. SelectMgr sets the stage number (1 to 40) when a panel is tapped.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SocialConnector
{
    public class SNS_Connect : MonoBehaviour
    {
        TextReader reader;
        string path = string.Empty;

        string message = "レアモンが見つからない…。\n誰か探して見て!\n#レアモン #間違い探し \nhttps://share.example/app";

        /// <summary>
        /// Stays -1 until SetStage is called.
        /// </summary>
        public int Stage = -1;


        // Use this for initialization
        void Start()
        {

        }

        private IEnumerator PreparePicture()
        {
            // Two-digit padding, so stage 7 maps to Stage07.png.
            string TXT = Stage.ToString("D2");

            // On Android the assets are packed in the APK and must be read through a jar URL. The
            // bytes are then copied to persistentDataPath, and path is left pointing at that copy.
            if (Application.platform == RuntimePlatform.Android)
            {
                //apkファイル内のファイルにアクセスする際はパスの指定方法が違う。
                path = "jar:file://" + Application.dataPath + "!/assets" + "/Stage" + TXT + ".png";

                WWW www = new WWW(path);

                yield return www;

                //パスをpersistentDataPathに変更
                path = Application.persistentDataPath + "/Stage" + TXT + ".png";

                File.WriteAllBytes(path, www.bytes);


            } else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path = Application.streamingAssetsPath + "/Stage" + TXT + ".png";

                // FileMode.Open throws if the image is missing, so this confirms the file exists
                // before path is used. On platforms other than Android and iOS, path keeps its
                // previous value.
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                file.Close();
                reader = new StreamReader(path);
                yield return new WaitForSeconds(0);
                reader.Close();
            }

            
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void CallSNS()
        {
            StartCoroutine(PrepareAndShare());
        }

        public void CallSound()
        {
            TapSoundSources.Add(0f, 0f, 0f);
        }

        private IEnumerator PrepareAndShare()
        {
            // Waits for the preparation coroutine to finish so that path is set before sharing.
            yield return StartCoroutine(PreparePicture());
            SocialConnector.Share(message, string.Empty, path);

        }


        public void SetStage(int _stage)
        {
            Stage = _stage;
        }

        public void Enter()
        {
            Vector3 _scale = this.gameObject.transform.localScale;

            _scale.x = 1.1f;
            _scale.y = 1.1f;
            this.gameObject.transform.localScale = _scale;
        }

        public void Exit()
        {
            Vector3 _scale = this.gameObject.transform.localScale;

            _scale.x = 1f;
            _scale.y = 1f;
            this.gameObject.transform.localScale = _scale;
        }
    }

}
