/*
 * Builds a life-refill notice in the language stored under the "GameLanguage" preference and hands
 * it to NotificationManager. The switch fills title and body for the matching language. The
 * notification is then built with sound on and sticky off, and passed to ShowNotification along
 * with 1, 60 * 1000 and -1.
 */
using UnityEngine;

public class AutoNotification : MonoBehaviour
{
    public static AutoNotification autoNotification;
    public string title, body;
    public void PushAdd()
    {
        // When the key is missing or holds a language not listed, no case matches, so title and
        // body keep whatever they already hold, such as inspector values or the text from an
        // earlier call.
        switch (PlayerPrefs.GetString("GameLanguage"))
        {
            case "Turkish":
                title = "Yeni bir can geldi.";
                body = "Yeni bir can geldi. Farm Bubbles oynamaya devam edebilirsin!";
                break;
            case "French":
                title = "Here is a new life.";
                body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                break;
            case "Spanish":
                title = "Here is a new life.";
                body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                break;
            case "Japanese":
                title = "ライフはフル状態です。";
                body = "ファームバブルで遊んで、バブルを破裂させていきましょう。";
                break;
            case "Portuguese":
                title = "Aqui está uma nova vida.";
                body = "Aqui está uma nova vida. Continue estourando bolhas no Bolhas da Fazenda";
                break;
            case "Chinese":
                title = "您获得一次新的生命。";
                body = "您获得一次新的生命。继续在农场泡泡打泡泡球吧。";
                break;
            case "Korean":
                title = "새로운 생명이 있습니다.";
                body = "새로운 생명이 있습니다. Farm Bubbles에서 계속 버블을 터뜨리세요.";
                break;
            case "Russian":
                title = "У тебя новая жизнь.";
                body = "У тебя новая жизнь. Можно и дальше лопать шарики в игре!";
                break;
            case "Arabic":
                title = "استمر في تفجير الفقاعات في لعب";
                body = "إليك محاولة جديدة. استمر في تفجير الفقاعات في لعبة Farm Bubbles!";
                break;
            case "German":
                title = "Hier ist ein neues Leben.";
                body = "Hier ist ein neues Leben. Lasse weiterhin Blasen zerplatzen bei Farm Bubbles!";
                break;
            case "English":
                title = "Here is a new life.";
                body = "Here is a new life. Continue popping bubbles at Farm Bubbles!";
                break;
            case "Italian":
                title = "Ecco una nuova vita";
                body = "Ecco una nuova vita. Continua a fare scoppiare le bolle in Farm Bubbles!";
                break;
        }
        // The first constructor argument is the same fixed string for every language; only title
        // and body change.
        Notification notification = new Notification("Can Bitti Mesaj", title, body);
        notification.EnableSound(true);
        notification.SetSticky(false);
        NotificationManager.ShowNotification(1, notification, 60 * 1000, -1);
    }
}
