/*
 * Holds the game's interface text in nine languages as public static dictionaries, one per phrase.
 * Each dictionary maps the same language codes (en, zh, zh_tw, pt, de, sv, ru, ko, fr) to that
 * phrase's text, and langShowName gives each code its display name. There is no lookup helper and
 * no fallback language. Reading text means indexing a phrase dictionary with a code: an unknown
 * code makes the indexer throw KeyNotFoundException, while TryGetValue returns false and leaves
 * the caller to choose a default. Adding a language therefore means adding its key to every
 * dictionary here.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// All fields are built by collection initializers when the type is initialized, before first use.
/// Each initializer entry calls Add, so a repeated key in any dictionary throws ArgumentException
/// during initialization. That surfaces as a TypeInitializationException and makes every field of
/// the class unreachable, not just the faulty one. The fields are public and mutable, so any code
/// can add, change or remove entries at run time.
/// </summary>
public static class Lang 
{
    /// <summary>
    /// Each display name is written in its own language, so the entry for a code reads the same
    /// whatever language is currently chosen. Its keys are the same nine codes used by every other
    /// dictionary here, so iterating langShowName.Keys yields only codes that index safely into
    /// each phrase dictionary.
    /// </summary>
    public static Dictionary<string, string> langShowName = new Dictionary<string, string>()
    {
        {"en","English"},
        {"zh","简体中文"},
        {"zh_tw","繁體中文"},
        {"pt","Português"},
        {"de","Deutsch"},
        {"sv","Svenska"},
        {"ru","русский"},
        {"ko","한국어"},
        {"fr","Français"},

    };

    /// <summary>
    /// Long form of the endless label; endless holds the short form. The English value ends with a
    /// trailing space, which is part of the string for equality checks and text-width measurement;
    /// the other languages have none.
    /// </summary>
    public static Dictionary<string, string> endlessMode = new Dictionary<string, string>()
    {
        {"en","Endless Mode "},
        {"zh","无尽模式"},
        {"zh_tw","無盡模式"},
        {"pt","Infinito"},
        {"de","Endloser"},
        {"sv","Ändlöst läge"},
        {"ru","Бесконечный"},
        {"ko","무한 모드"},
        {"fr","Mode infini"},
    };

    /// <summary>
    /// Long form of the time label, paired with time. Values repeat across dictionaries (the ru
    /// text here is identical to the ru text in time), so a displayed string cannot be mapped back
    /// to a unique key.
    /// </summary>
    public static Dictionary<string, string> timeMode = new Dictionary<string, string>()
    {
        {"en","Time Mode"},
        {"zh","限时模式"},
        {"zh_tw","限時模式"},
        {"pt","Tempo"},
        {"de","Zeitmodus"},
        {"sv","Tidsläge"},
        {"ru","Временный"},
        {"ko","시간 모드"},
        {"fr","Mode heure"},
    };

    /// <summary>
    /// Long form of the props label, paired with props. The de value is the same word as in props,
    /// so in German the long and short forms cannot be told apart.
    /// </summary>
    public static Dictionary<string, string> propsMode = new Dictionary<string, string>()
    {
        {"en","Props Mode"},
        {"zh","道具模式"},
        {"zh_tw","道具模式"},
        {"pt","de Acessórios"},
        {"de","Requisiten"},
        {"sv","Rekvisita läge"},
        {"ru","Реквизитный"},
        {"ko","장비 모드"},
        {"fr","Mode Props"},
    };

    /// <summary>
    /// The English value carries a trailing space, as in endlessMode, while the other eight
    /// languages have none.
    /// </summary>
    public static Dictionary<string, string> settlingNow = new Dictionary<string, string>()
    {
        {"en","Settling now "},
        {"zh","正在结算中"},
         {"zh_tw","結算中"},
        {"pt","Configurando"},
        {"de","Jetzt abrechnen"},
        {"sv","Avgörande läge"},
        {"ru","В процессе расчета"},
        {"ko","결산 중"},
        {"fr","S'installer maintenant"},
    };

    /// <summary>
    /// The English value also ends with a space. Code that trims or compares this text sees a
    /// different length in English than in other languages.
    /// </summary>
    public static Dictionary<string, string> changeName = new Dictionary<string, string>()
    {
        {"en","Change Name "},
        {"zh","更换名称"},
        {"zh_tw","更換名稱"},
        {"pt","Renomear"},
        {"de","Name wechseln"},
        {"sv","Byta namn"},
        {"ru","Изменить имя"},
        {"ko","명칭 변경"},
        {"fr","Canger de Nom"},
    };

    /// <summary>
    /// Button-style label; every language has a single short entry, so no placeholders or spacing
    /// rules apply.
    /// </summary>
    public static Dictionary<string, string> exit = new Dictionary<string, string>()
    {
        {"en","Exit"},
        {"zh","退出"},
        {"zh_tw","退出"},
        {"pt","Sair"},
        {"de","Ausgang"},
        {"sv","Utgång"},
        {"ru","Выйти"},
        {"ko","종료"},
        {"fr","Sortie"},
    };

    /// <summary>
    /// Short action label with one entry per language code; like exit, it has no tokens to fill in.
    /// </summary>
    public static Dictionary<string, string> retry = new Dictionary<string, string>()
    {
        {"en","Retry"},
        {"zh","重试"},
        {"zh_tw","重試"},
        {"pt","Tentar"},
        {"de","erneut"},
        {"sv","Försök igen"},
        {"ru","Повторить"},
        {"ko","재시도"},
        {"fr","Réesayer"},
    };

    /// <summary>
    /// Short form of propsMode. The zh and zh_tw values are identical because both scripts use the
    /// same characters for this word.
    /// </summary>
    public static Dictionary<string, string> props = new Dictionary<string, string>()
    {
        {"en","Props"},
        {"zh","道具"},
        {"zh_tw","道具"},
        {"pt","Acessórios"},
        {"de","Requisiten"},
        {"sv","Rekvisita"},
        {"ru","Реквизиты"},
        {"ko","장비"},
        {"fr","Accessoires"},
    };

    /// <summary>
    /// Short form of timeMode. The ru value matches timeMode exactly.
    /// </summary>
    public static Dictionary<string, string> time = new Dictionary<string, string>()
    {
        {"en","Time"},
        {"zh","限时"},
        {"zh_tw","限時"},
        {"pt","Tempo"},
        {"de","Zeit"},
        {"sv","Tid"},
        {"ru","Временный"},
        {"ko","시간"},
        {"fr","Temps"},
    };

    /// <summary>
    /// Short form of endlessMode. The pt and ru values equal their long forms, so only some
    /// languages show a visible difference between the two.
    /// </summary>
    public static Dictionary<string, string> endless = new Dictionary<string, string>()
    {
        {"en","Endless"},
        {"zh","无尽"},
        {"zh_tw","無盡"},
        {"pt","Infinito"},
        {"de","Endloser"},
        {"sv","Ändlös"},
        {"ru","Бесконечный"},
        {"ko","무한"},
        {"fr","Infiniment"},
    };

    /// <summary>
    /// Item names and their descriptions come as adjacent pairs: enlarger with
    /// getTwiceLargerInSize, speeder with speedUpTheMovement, ice with freezeSlowDownYourOpponents,
    /// shield with protectYouFromAttackForAWhile, magnet with attractPropsAround and bomb with
    /// explodeIn5Seconds. Nothing in this class links a name to its description except naming and
    /// position.
    /// </summary>
    public static Dictionary<string, string> enlarger = new Dictionary<string, string>()
    {
        {"en","Enlarger"},
        {"zh","放大"},
         {"zh_tw","放大"},
        {"pt","Expandir"},
        {"de","Vergrößerer"},
        {"sv","Förstora"},
        {"ru","Увеличитель"},
        {"ko","확대"},
        {"fr","Agrandisseur"},
    };

    /// <summary>
    /// The doubling is written into each string; no size factor is read or formatted here, so the
    /// wording stays the same whatever scale is applied.
    /// </summary>
    public static Dictionary<string, string> getTwiceLargerInSize = new Dictionary<string, string>()
    {
        {"en","Get twice larger in size"},
        {"zh","体型放大一倍"},
         {"zh_tw","體型放大一倍"},
        {"pt","Dobrar de tamanho"},
        {"de","zweimal größer in der Größe"},
        {"sv","Få två gånger större in storlek"},
        {"ru","Увеличить в два раза"},
        {"ko","크기가 두 배 더 커짐."},
        {"fr","Obtenez deux fois plus de taille"},
    };

    /// <summary>
    /// Name of the speed item. The de value is the English word, and the ru entry is longer than
    /// the others, which matters where label width is fixed.
    /// </summary>
    public static Dictionary<string, string> speeder = new Dictionary<string, string>()
    {
        {"en","Speeder"},
        {"zh","加速"},
        {"zh_tw","加速"},
        {"pt","Acelerador"},
        {"de","Speeder"},
        {"sv","Hastighet"},
        {"ru","Ускорение скорости"},
         {"ko","가속"},
        {"fr","Accélérez"},
    };

    /// <summary>
    /// Description paired with speeder; zh and zh_tw phrase it differently rather than being script
    /// conversions of each other.
    /// </summary>
    public static Dictionary<string, string> speedUpTheMovement = new Dictionary<string, string>()
    {
        {"en","Speed up the movement"},
        {"zh","加速移动"},
        {"zh_tw","加快移動速度"},
        {"pt","Acelerar"},
        {"de","Beschleunige die Bewegung"},
        {"sv","Påskynda rörelsen"},
        {"ru","Ускорить перемещение"},
        {"ko","가속 움직임"},
        {"fr","Accélérez le mouvement"},
    };

    /// <summary>
    /// Name of the freezing item; its description is freezeSlowDownYourOpponents.
    /// </summary>
    public static Dictionary<string, string> ice = new Dictionary<string, string>()
    {
        {"en","Ice"},
        {"zh","冰冻"},
         {"zh_tw","冰凍"},
        {"pt","Congelador"},
        {"de","Eis"},
        {"sv","Is"},
        {"ru","Заморозка"},
        {"ko","얼음"},
        {"fr","Glace"},
    };

    /// <summary>
    /// The ampersand is a literal character in most languages; the zh, zh_tw, ru and ko values use
    /// words instead.
    /// </summary>
    public static Dictionary<string, string> freezeSlowDownYourOpponents = new Dictionary<string, string>()
    {
        {"en","Freeze & slow down your opponents"},
        {"zh","冻住对手并使其减速"},
        {"zh_tw","凍住對手并使其減速"},
        {"pt","Congelar e desacelerar os oponentes"},
        {"de","Gefroren und verlangsamen deine Gegner"},
        {"sv","Frys & sakta ner dina motståndare"},
        {"ru","Заморозить противника и снизить его скорость"},
        {"ko","상대를 얼리고 속도를 줄이다."},
        {"fr","Gelez & ralentissez vos adversaires"},
    };

    /// <summary>
    /// Name of the protective item, paired with protectYouFromAttackForAWhile.
    /// </summary>
    public static Dictionary<string, string> shield = new Dictionary<string, string>()
    {
        {"en","Shield"},
        {"zh","护盾"},
        {"zh_tw","護盾"},
        {"pt","Defesa"},
        {"de","Schild"},
        {"sv","Skydd"},
        {"ru","Щит"},
        {"ko","방패"},
        {"fr","Blouclier"},
    };

    /// <summary>
    /// The duration is only described as short; no number appears in any language, so no value
    /// needs to be kept in sync.
    /// </summary>
    public static Dictionary<string, string> protectYouFromAttackForAWhile = new Dictionary<string, string>()
    {
        {"en","Protect you from attack for a while"},
        {"zh","保护你短时间内免受对手攻击"},
        {"zh_tw","保護短時間內不受攻擊"},
        {"pt","Defender dos ataques por um instante"},
        {"de","dich vor dem Angriff für eine Weile schützen"},
        {"sv","Skydda dig från attack för ett tag"},
        {"ru","Защитить тебя от атаки на некоторое время"},
         {"ko","짧은 시간 내에 상대방의 공격을 받지 않고 방어한다."},
        {"fr","Vous protégé des attaques a court terme"},
    };

    /// <summary>
    /// Name of the attracting item, paired with attractPropsAround.
    /// </summary>
    public static Dictionary<string, string> magnet = new Dictionary<string, string>()
    {
        {"en","Magnet"},
        {"zh","吸铁石"},
        {"zh_tw","磁鐵"},
        {"pt","Imã"},
        {"de","Magnet"},
        {"sv","Magnet"},
        {"ru","Магнит"},
        {"ko","자석"},
        {"fr","Aimant"},
    };

    /// <summary>
    /// Description paired with magnet.
    /// </summary>
    public static Dictionary<string, string> attractPropsAround = new Dictionary<string, string>()
    {
        {"en","Attract props around"},
        {"zh","吸收周围道具"},
        {"zh_tw","吸收周圍道具"},
        {"pt","Atrair acessórios"},
        {"de","Requisiten herum ziehen"},
        {"sv","Locka rekvisita runt omkring"},
        {"ru","Поглотить реквизиты вокруг"},
         {"ko","주변 도구를 획득한다."},
        {"fr","Attirez les accessoires autour"},
    };

    /// <summary>
    /// Name of the explosive item, paired with explodeIn5Seconds.
    /// </summary>
    public static Dictionary<string, string> bomb = new Dictionary<string, string>()
    {
        {"en","Bomb"},
        {"zh","炸弹"},
        {"zh_tw","炸彈"},
        {"pt","Bomba"},
        {"de","Bombe"},
        {"sv","Bomb"},
        {"ru","Бомба"},
        {"ko","폭탄"},
        {"fr","Bombe"},
    };

    /// <summary>
    /// The 5 is literal in every entry (written "5S" in zh and zh_tw). No timer value is
    /// substituted, so changing the count means editing all nine strings.
    /// </summary>
    public static Dictionary<string, string> explodeIn5Seconds = new Dictionary<string, string>()
    {
        {"en","Explode in 5 seconds"},
        {"zh","在5S内爆炸"},
        {"zh_tw","5S內爆炸"},
        {"pt","Explodir por 5 segundos"},
        {"de","in 5 Sekunden explodieren"},
        {"sv","Explodera om 5 sekunder"},
        {"ru","Взорвется через 5 секунд"},
        {"ko","5초 내에 폭발한다."},
        {"fr","Explose en 5 secondes"},
    };

    /// <summary>
    /// The English value starts in lowercase while the others are capitalized. No casing is applied
    /// in this class, so the text shows exactly as stored.
    /// </summary>
    public static Dictionary<string, string> upgrade = new Dictionary<string, string>()
    {
        {"en","upgrade"},
        {"zh","升级"},
        {"zh_tw","升級"},
        {"pt","Melhorar"},
        {"de","Eskalation"},
        {"sv","Förbättra"},
        {"ru","Обновить"},
        {"ko","업그레이드"},
        {"fr","Revaloriser"},
    };

    /// <summary>
    /// Heading for the ranking view; myRank and noRank hold the texts for the player's own place
    /// and for having none.
    /// </summary>
    public static Dictionary<string, string> leaderBoard = new Dictionary<string, string>()
    {
        {"en","Leaderboard"},
        {"zh","排行榜"},
        {"zh_tw","排行榜"},
        {"pt","Ranking"},
        {"de","Bestenliste"},
        {"sv","Ledningsgrupp"},
        {"ru","Рейтинг популярности"},
        {"ko","리더보드"},
        {"fr","Classement"},
    };

    /// <summary>
    /// Label for the player's own position, the counterpart of noRank.
    /// </summary>
    public static Dictionary<string, string> myRank = new Dictionary<string, string>()
    {
        {"en","My Rank"},
        {"zh","我的排名"},
        {"zh_tw","我的排名"},
        {"pt","Meu Ranking"},
        {"de","Mein Rang"},
        {"sv","Min rang"},
        {"ru","Мой рейтинг"},
         {"ko","내 순위"},
        {"fr","Mon rang"},
    };

    /// <summary>
    /// Text for when the player has no position. The zh_tw value uses the same characters as zh.
    /// </summary>
    public static Dictionary<string, string> noRank = new Dictionary<string, string>()
    {
        {"en","No Rank"},
        {"zh","没有排名"},
         {"zh_tw","没有排名"},
        {"pt","Sem Rank"},
        {"de","Kein Rang"},
        {"sv","Ingen rang"},
        {"ru","Нет рейтинга"},
        {"ko","순위없음"},
        {"fr","Aucun rang"},
    };

    /// <summary>
    /// Label for the appearance section. The ko value includes a parenthesized qualifier, so it is
    /// longer than the other entries.
    /// </summary>
    public static Dictionary<string, string> skin = new Dictionary<string, string>()
    {
        {"en","Skin"},
        {"zh","皮肤"},
        {"zh_tw","皮膚"},
        {"pt","Pele"},
        {"de","Skin"},
        {"sv","Tema"},
        {"ru","Скин"},
        {"ko","캐릭터(인종)"},
        {"fr","Peau"},
    };

    /// <summary>
    /// Currency label. The zh_tw value uses the same characters as zh.
    /// </summary>
    public static Dictionary<string, string> gold = new Dictionary<string, string>()
    {
        {"en","Gold"},
        {"zh","金币"},
         {"zh_tw","金币"},
        {"pt","Ouro"},
        {"de","Gold"},
        {"sv","Guld"},
        {"ru","Золото"},
        {"ko","금화"},
        {"fr","Or"},
    };

    /// <summary>
    /// The values are a status ("Using", "使用中"), not a verb, despite the key name.
    /// </summary>
    public static Dictionary<string, string> use = new Dictionary<string, string>()
    {
        {"en","Using"},
        {"zh","使用中"},
        {"zh_tw","使用中"},
        {"pt","Usando"},
        {"de","Verwenden"},
        {"sv","Användande"},
        {"ru","Используется сейчас"},
         {"ko","사용 중"},
        {"fr","En cours d'utilisation"},
    };

    /// <summary>
    /// The zh and zh_tw values are the same characters as in option, so those two keys render
    /// identically in Chinese.
    /// </summary>
    public static Dictionary<string, string> choose = new Dictionary<string, string>()
    {
        {"en","Choose"},
        {"zh","选择"},
         {"zh_tw","選擇"},
        {"pt","Escolher"},
        {"de","auswählen"},
        {"sv","Välja"},
        {"ru","Выбрать"},
         {"ko","선택"},
        {"fr","Choisir"},
    };

    /// <summary>
    /// Message for a failed purchase, paired in meaning with gold.
    /// </summary>
    public static Dictionary<string, string> notEnoughGold = new Dictionary<string, string>()
    {
        {"en","Not enough gold"},
        {"zh","金币不足"},
         {"zh_tw","金幣不足"},
        {"pt","Ouro insuficientes"},
        {"de","Nicht genug Gold"},
        {"sv","Inte tillräckligt med guld"},
        {"ru","Не хватает золота"},
        {"ko","금화 부족"},
        {"fr","Pas  assez d'Or"},
   };

    /// <summary>
    /// Store label; every language has a single entry with no tokens.
    /// </summary>
    public static Dictionary<string, string> store = new Dictionary<string, string>()
    {
        {"en","Store"},
        {"zh","商店"},
        {"zh_tw","商店"},
        {"pt","Loja"},
        {"de","Geschäft"},
        {"sv","Lagra"},
        {"ru","Магазин"},
         {"ko","스토어"},
        {"fr","Boutique"},
    };

    /// <summary>
    /// Achievement label; every language has a single entry with no tokens.
    /// </summary>
    public static Dictionary<string, string> achievement = new Dictionary<string, string>()
    {
        {"en","Achievement"},
        {"zh","成就"},
         {"zh_tw","成就"},
        {"pt","Conquistas"},
        {"de","Leistung"},
        {"sv","Prestation"},
        {"ru","Успехи"},
         {"ko","성과"},
        {"fr","Réalisation"},
    };

    /// <summary>
    /// The ru and sv values begin in lowercase, unlike the rest; text is shown exactly as stored.
    /// </summary>
    public static Dictionary<string, string> getReward = new Dictionary<string, string>()
    {
        {"en","Get Reward"},
        {"zh","获得奖励"},
        {"zh_tw","獲得獎勵"},
        {"pt","Recompensa"},
        {"de","Belohnen"},
        {"sv","belöning"},
        {"ru","награда"},
         {"ko","보상"},
        {"fr","Récompense"},
    };

    /// <summary>
    /// The zh and zh_tw texts duplicate choose, so key identity, not text, is what distinguishes
    /// them.
    /// </summary>
    public static Dictionary<string, string> option = new Dictionary<string, string>()
    {
        {"en","Option"},
        {"zh","选择"},
         {"zh_tw","選擇"},
        {"pt","Opções"},
        {"de","Option"},
        {"sv","Alternativ"},
        {"ru","Выбор"},
         {"ko","옵션"},
        {"fr","Option"},
    };

    /// <summary>
    /// on and off hold the two state labels under identical keys, so both states resolve with the
    /// same language code. The ru and fr values are the English words.
    /// </summary>
    public static Dictionary<string, string> on = new Dictionary<string, string>()
    {
        {"en","on"},
        {"zh","开"},
        {"zh_tw","開"},
        {"pt","lig"},
        {"de","ein"},
        {"sv","På"},
        {"ru","on"},
         {"ko","열다"},
        {"fr","on"},
    };

    /// <summary>
    /// Counterpart of on. The ru and fr values are English text, and pt uses the short form "des",
    /// matching "lig" in on.
    /// </summary>
    public static Dictionary<string, string> off = new Dictionary<string, string>()
    {
        {"en","off"},
        {"zh","关"},
        {"zh_tw","關"},
        {"pt","des"},
        {"de","aus"},
        {"sv","Av"},
        {"ru","off"},
         {"ko","끄다"},
        {"fr","off"},
    };

    /// <summary>
    /// Left and right placements are separate dictionaries rather than one formatted string, so
    /// each language spells out the whole phrase.
    /// </summary>
    public static Dictionary<string, string> joystickLeft = new Dictionary<string, string>()
    {
        {"en","Joystick left"},
        {"zh","操纵杆在左边"},
        {"zh_tw","控制桿在左邊"},
        {"pt","Alavanca Esquerda"},
        {"de","Joystick links"},
        {"sv","Styrspak till vänster"},
        {"ru","Джостик слева"},
        {"ko","조이스틱은 왼쪽에 있다."},
        {"fr","Manette de jeu gauche"},
    };

    /// <summary>
    /// Mirror of joystickLeft with the side word changed.
    /// </summary>
    public static Dictionary<string, string> joystickRight = new Dictionary<string, string>()
    {
        {"en","Joystick right"},
        {"zh","操纵杆在右边"},
        {"zh_tw","控制桿在右邊"},
        {"pt","Alavanca Direita"},
        {"de","Joystick rechts"},
        {"sv","Styrspak till höger"},
        {"ru","Джостик справа"},
        {"ko","조이스틱은 오른쪽에 있다."},
        {"fr","Manette de jeu droite"},
    };

    /// <summary>
    /// Label for a swipe-based control, alongside the joystick placements above.
    /// </summary>
    public static Dictionary<string, string> swipe = new Dictionary<string, string>()
    {
        {"en","Swipe"},
        {"zh","滑动"},
        {"zh_tw","滑動"},
        {"pt","Deslizar"},
        {"de","Wischen"},
        {"sv","Dra"},
        {"ru","Скользить"},
         {"ko","스와이프"},
        {"fr","Glasser"},
    };

    /// <summary>
    /// The en and zh entries end in a question mark (full-width in zh and zh_tw); the others have
    /// none.
    /// </summary>
    public static Dictionary<string, string> howToPlay = new Dictionary<string, string>()
    {
        {"en","How to play?"},
        {"zh","如何玩？"},
         {"zh_tw","怎麼玩？"},
        {"pt","Como jogar"},
        {"de","Spielanleitung"},
        {"sv","Hur man spelar"},
        {"ru","Как играть"},
        {"ko","게임 규칙"},
        {"fr","Comment jouer"},
    };

    /// <summary>
    /// First of two instruction lines; the zh_tw value is a longer two-clause phrasing than zh.
    /// </summary>
    public static Dictionary<string, string> growYourTerritory = new Dictionary<string, string>()
    {
        {"en","Grow your territory"},
        {"zh","拓展领地"},
         {"zh_tw","圍繞區域，擴大版圖"},
        {"pt","Expanda os seus terrítórios"},
        {"de","dein Territorium wachsen"},
        {"sv","Väx ditt territorium"},
        {"ru","Расширить территорию"},
        {"ko","영토 확대"},
        {"fr","Developpez votre térritoire"},
    };

    /// <summary>
    /// Second instruction line. The zh_tw value ends with a full-width exclamation mark, unlike zh.
    /// </summary>
    public static Dictionary<string, string> touchAnOpponentTailToKillHim = new Dictionary<string, string>()
    {
        {"en","Touch an opponent's tail to kill him"},
        {"zh","触碰对手的尾巴杀死他"},
         {"zh_tw","觸碰尾巴，殺死對手！"},
        {"pt","Toque no oponente para atacá-lo"},
        {"de","den Schwanz eines Gegners berühren, um ihn zu töten"},
        {"sv","Rör moståndares svans för att döda honom"},
        {"ru","Прикоснуться к хвосту противника и убить его"},
        {"ko","상대의 꼬리를 만지고 그를 죽이다."},
        {"fr","Touchez la queue d'un adversaire pour le tuer"},
    };

    /// <summary>
    /// Step-forward label; each language has one word with no tokens.
    /// </summary>
    public static Dictionary<string, string> next = new Dictionary<string, string>()
    {
        {"en","Next"},
        {"zh","下一步"},
         {"zh_tw","下一步"},
        {"pt","Próximo"},
        {"de","Nächst"},
        {"sv","Nästa"},
         {"ru","Следующий"},
        {"ko","다음"},
        {"fr","Suivant"},
    };

    /// <summary>
    /// The English value joins its words with a no-break space (U+00A0), so text wrapping cannot
    /// split them onto two lines; the other languages use ordinary spaces.
    /// </summary>
    public static Dictionary<string, string> inviteFriends = new Dictionary<string, string>()
    {
        {"en","invite\u00a0friends"},
        {"zh","邀请好友"},
        {"zh_tw","邀請好友"},
        {"pt","Convidar amigos"},
        {"de","Freunde einladen"},
        {"sv","Bjud in vänner"},
        {"ru","Пригласить друзей"},
         {"ko","친구를 초대한다."},
        {"fr","Invitez des amis"},
    };

    /// <summary>
    /// Short label; the fuller form is challengeFriends.
    /// </summary>
    public static Dictionary<string, string> challenge = new Dictionary<string, string>()
    {
        {"en","Challenge"},
        {"zh","挑战"},
         {"zh_tw","挑戰"},
        {"pt","Desafiar"},
        {"de","Herausfordern"},
        {"sv","Utmana"},
        {"ru","Бросить вызов"},
         {"ko","친구에게"},
        {"fr","Défier"},
    };

    /// <summary>
    /// The English value holds a no-break space followed by an ordinary space, so there are two
    /// space characters between the words and a line can still break after the first.
    /// </summary>
    public static Dictionary<string, string> challengeFriends = new Dictionary<string, string>()
    {
        {"en","Challenge\u00a0 Friends"},
        {"zh","挑战好友"},
        {"zh_tw","挑戰朋友"},
        {"pt","Desafiar amigos"},
        {"de","Freunde herausfordern"},
        {"sv","Utmana vänner"},
        {"ru","Бросить вызов друзьям"},
        {"ko","친구에게 도전한다"},
        {"fr","Défiez vos amis"},
    };

    /// <summary>
    /// The tokens xx and yy appear literally in the text, and nothing in this class replaces them,
    /// so they remain unless the string is edited before display. The zh value has a no-break space
    /// before xx, which makes the two characters stick to the preceding word.
    /// </summary>
    public static Dictionary<string, string> challengeFriendsGainCoins = new Dictionary<string, string>()
    {
        {"en","Challenge xx friends & gain yy coins"},
        {"zh","挑战\u00a0xx个好友，获取yy个钻石"},
         {"zh_tw","挑戰xx朋友，獲得yy個鑽石"},
        {"pt","Desafie xx amigos & ganhe yy diamantes"},
        {"de","xx Freunde herausfordern & yy Münzen gewinnen"},
        {"sv","Utmana xx vänner & Få yy mynt"},
        {"ru","Бросить вызов xx друзьям, получить yy алмазов"},
         {"ko","친구 몇 명에게 도전하여 다이아몬드 몇 개를 얻을 수 있다."},
        {"fr","Défiez xx amis & gagnez yy pieces de monnaie"},
    };

    /// <summary>
    /// Label for marking an entry as chosen; it sits with remove and sent, which follow it here.
    /// </summary>
    public static Dictionary<string, string> select = new Dictionary<string, string>()
    {
        {"en","select"},
        {"zh","选中"},
        {"zh_tw","選中"},
        {"pt","Selecionar"},
        {"de","ausgewählt"},
        {"sv","Välj"},
        {"ru","Выбрать"},
         {"ko","선정"},
        {"fr","Séléctionner"},
    };

    /// <summary>
    /// Removal label; all nine languages have plain single-phrase values.
    /// </summary>
    public static Dictionary<string, string> remove = new Dictionary<string, string>()
    {
        {"en","remove"},
        {"zh","移除"},
        {"zh_tw","移除"},
        {"pt","Remover"},
        {"de","entfernen"},
        {"sv","Ta bort"},
        {"ru","Убрать"},
         {"ko","삭제"},
        {"fr","Suprimer"},
    };

    /// <summary>
    /// Past-tense status label. The ko and fr values are verb forms rather than past tense, and
    /// they show exactly as stored.
    /// </summary>
    public static Dictionary<string, string> sent = new Dictionary<string, string>()
    {
        {"en","sent"},
        {"zh","已发送"},
         {"zh_tw","已發送"},
        {"pt","Enviado"},
        {"de","gesendet"},
        {"sv","Skickad"},
        {"ru","Отправлено"},
         {"ko","보낸다"},
        {"fr","Envoyer"},
    };

    /// <summary>
    /// Prompt paired with pleaseRate5Stars. The pt value has a space before its question mark.
    /// </summary>
    public static Dictionary<string, string> doYouLikeUs = new Dictionary<string, string>()
    {
        {"en","Do you like us?"},
        {"zh","你喜欢这个游戏么？"},
        {"zh_tw","你喜歡這個遊戲么？"},
        {"pt","Curtiu ?"},
        {"de","Magst du dieses Spiel?"},
        {"sv","Gillar du det här spelet?"},
        {"ru","Вам нравится эта игра?"},
         {"ko","이 게임이 마음에 드십니까?"},
        {"fr","Vous nous adorez?"},
    };

    /// <summary>
    /// The 5 is fixed text in each language (spelled out in zh and zh_tw), so no star count is
    /// formatted in.
    /// </summary>
    public static Dictionary<string, string> pleaseRate5Stars = new Dictionary<string, string>()
    {
        {"en","Please rate 5 stars"},
        {"zh","请给我们五星好评哦！"},
        {"zh_tw","請給我們五星好評哦！"},
        {"pt","Avalie-nos 5 estrelas!"},
        {"de","Bitte bewerten Sie 5 Sterne"},
        {"sv","Vänligen ge oss 5 stjärnor"},
        {"ru","Пожалуйста, оцените 5 звезд"},
         {"ko","제발 다섯 별 칭찬을주세요"},
        {"fr","SVP évaluer 5 étoiles"},
    };

    /// <summary>
    /// The English value has no space between its words while the other languages do.
    /// </summary>
    public static Dictionary<string, string> bestScore = new Dictionary<string, string>()
    {
        {"en","BestScore"},
        {"zh","最好成绩"},
         {"zh_tw","最好成績"},
        {"pt","melhor pontuação"},
        {"de","Bestes ergebnis"},
        {"sv","Bästa poäng"},
        {"ru","Лучший результат"},
        {"ko","최고 점수"},
        {"fr","Meilleur score"},
    };


}
