/*
 * Builds the table of German display texts and hands it back. German() empties the static getlang
 * dictionary, adds one entry per UI label, menu item, dialog text or device status message, and
 * returns that same dictionary object. Each key is the Chinese source string that callers look up,
 * and each value is the text to show instead. The table lives in shared static state and is
 * rebuilt from scratch on every call, so whatever an earlier caller holds through the returned
 * reference is emptied and refilled by the next call. Keys have to match exactly, which means
 * every punctuation mark, full-width character and embedded space in a key is significant.
 */
using System;
using System.Collections.Generic;
using Vellevia.LibCore.CloudModels;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace Vellevia.LibCore.CloudModels
{
    public partial class Language
    {
        /// <summary>
        /// There are no parameters and no branches, so every call runs the same Clear followed by
        /// the same fixed run of Add calls. Two successful calls therefore leave identical
        /// contents. If any Add throws partway through, getlang keeps only the entries added before
        /// that point, and the method returns nothing.
        /// </summary>
        public static Dictionary<string, string> German()
        {
            // Clear has to come before the Adds. Dictionary.Add throws ArgumentException when a
            // key is already present, so on a second call with leftover entries the very first Add
            // of "头像" would fail. Clear keeps the same instance, so any reference taken from an
            // earlier call also sees the table emptied here.
            getlang.Clear();

            // Lookups are whole-string matches. An indexer lookup of "头像" yields "Bild". "头像 "
            // with a trailing space is a different string, so the default comparer finds no entry
            // and the indexer throws KeyNotFoundException, while TryGetValue returns false.
            getlang.Add("头像", "Bild");
            getlang.Add("姓名", "Name");
            getlang.Add("新建自定义", "Neues DIY-Etikett");
            getlang.Add("新建标签", "Neues Etikett");
            getlang.Add("热敏标签机", "Thermo-Etikettendrucker");
            // Several keys share one display text, for example "数据替换" here and "替换" in the
            // edit-menu group, which both give "Ersetzen". The table maps only from source to
            // display text, so reversing it from display text back to a key would not give a
            // unique answer.
            getlang.Add("数据替换", "Ersetzen");
            getlang.Add("正在联网认证", "Authentifizierung läuft");
            getlang.Add("联网认证失败", "Authentifizierung fehlgeschlagen");
            // The comma inside this key is the full-width "，". A caller string that uses an ASCII
            // comma in the same place is a different key and will not find this entry.
            getlang.Add("联网认证成功，请重试", "Authentifizierung erfolgreich, bitte erneut versuchen");
            getlang.Add("双击输入", "Eingabe per Doppelklick");
            getlang.Add("可使用工作表", "Arbeitsblatt verfügbar");
            getlang.Add("第一行作为标题", "Die erste Zeile wird als Titel verwendet");
            getlang.Add("首段留白", "Erstes Segment leer");
            getlang.Add("空心填充", "Füllen");
            getlang.Add("半切深度调整", "Halbschnitttiefe einstellen");
            getlang.Add("切刀调节", "Schneider einstellen");

            // Short generic keys such as "开始" and "结束" stand for themselves only. Longer keys like
            // "起始位置", "起始段" and "起始值" are separate entries that happen to map to the same "Start"
            // and "Ende" texts.
            getlang.Add("开始", "Start");
            getlang.Add("结束", "Ende");

            getlang.Add("姓名贴", "Namensetikett");
            getlang.Add("快捷姓名贴", "Namensetikett ");
            // Long sentence keys match only as a whole. The full-width colon, commas and final
            // exclamation mark all belong to the key, so even one changed character in the
            // caller's sentence misses the entry.
            getlang.Add("注意：请保证当前所选耗材规格与当前机器安装规格一致，否则打印效果出现偏差！", "Achtung: Stellen Sie sicher, dass die ausgewählten Verbrauchsmaterial-Spezifikationen mit den aktuell in der Maschine installierten Spezifikationen übereinstimmen, da andernfalls das Druckergebnis abweichen kann.");
            // The "°" here is the degree sign. The rotate entries further down ("向右旋转90º",
            // "向左旋转90º") use a different character, "º", so the two spellings are not
            // interchangeable when looking them up.
            getlang.Add("双数段旋转180°", "Gerade Segmente um 180° drehen");
            // Keys may mix Latin letters with Chinese text. Matching is still exact, so "excel" in
            // lower case would not find an entry whose key spells it with a capital E.
            getlang.Add("打印份数按照Excel设置的份数", "Kopien aus Excel");
            getlang.Add("如Excel有设置打印份数默认按照Excel的", "Wenn die Anzahl der Kopien in Excel festgelegt ist, wird sie standardmäßig verwendet");
            getlang.Add("颜色反转", "Farbumkehr");
            getlang.Add("是否保持表格尺寸不变", "Tabellengröße unverändert lassen");
            getlang.Add("单元格", "Zelle");
            getlang.Add("设置打印份数", "Anzahl Druckkopien einstellen");
            getlang.Add("设置重复份数", "Wiederholung einstellen");
            getlang.Add("重复", "Wiederholen");
            getlang.Add("应用段长到后续页", "Segmentlänge auf folgende Seiten anwenden");
            getlang.Add("外框", "Rahmen");
            getlang.Add("色带剩余", "Farbbandrest");
            getlang.Add("放大镜", "Zoom");
            getlang.Add("充满", "Voll ausfüllen");
            getlang.Add("打印头温度过高", "Druckkopftemperatur hoch");
            getlang.Add("电池电压低", "Batterie schwach");
            // Three battery keys differ only in punctuation. "电量低,请充电" here uses an ASCII comma,
            // and "电量低请充电" in the status group near the end has no comma at all. Each is its own
            // entry with its own value, so the caller's exact spelling decides which text appears.
            getlang.Add("电量低,请充电", "Batterie schwach");
            getlang.Add("设置重复", "Wiederholung einstellen");
            getlang.Add("设置份数", "Anzahl Druckkopien");
            getlang.Add("线框粗细", "Rahmenbreite");

            // This key ends with the Chinese full stop "。", and its comma is full-width. A similar
            // key without the full stop, such as "已存在条码，不可添加序号" further down, is a separate entry
            // with a different value.
            getlang.Add("已经存在条码序号，不可添加序号。", "SEQ existiert bereits");
            getlang.Add("请输入正确页数", "Außerhalb des Bereichs!");
            getlang.Add("当前段存在数据库数据不可复制", "Datenbankdaten können nicht kopiert werden");
            getlang.Add("当前段存在序号不可复制", "SEQ vorhanden, Kopieren nicht möglich");
            getlang.Add("当前段存在条码序号不可复制", "Barcode vorhanden, Kopieren nicht möglich");

            getlang.Add("公共属性", "Öffentliches Attribut");
            getlang.Add("元素属性", "Objektattribut");

            getlang.Add("居中对齐", "Mitte");
            getlang.Add("上对齐", "Oben");
            getlang.Add("下对齐", "Unten");

            // Values may contain characters beyond ASCII, such as "≥" here. They are stored and
            // returned unchanged, and this method does no encoding or escaping.
            getlang.Add("值不能小于0", "Wert ≥ 0");
            getlang.Add("最少选择两个对象", "Zwei Objekte erforderlich");
            // The key ends in a full-width colon, and that colon is part of the key. The value
            // ends in an ASCII colon with no trailing space.
            getlang.Add("系统错误！错误：", "Systemfehler! Fehler:");
            getlang.Add("手动输入", "Manuelle Eingabe");
            getlang.Add("确认", "Bestätigen");

            getlang.Add("标签属性", "Etikettenattribut");
            getlang.Add("左右边距", "Linker und rechter Rand");
            getlang.Add("上下边距", "Oberer und unterer Rand");


            getlang.Add("列名", "Spaltenname");
            getlang.Add("打印份数", "Anzahl Druckkopien");

            // This group of segment commands pairs short keys with one-word values. Adding another
            // entry whose key already appears anywhere in this method would make Add throw during
            // the fill.
            getlang.Add("增加段", "Hinzufügen");
            getlang.Add("删除段", "Löschen");
            getlang.Add("复制段", "Kopieren");
            getlang.Add("序号属性", "SEQ-Attribut");
            getlang.Add("应用", "Angewendet");

            getlang.Add("文本属性", "Textattribut");
            getlang.Add("字号", "Zeichengröße");
            getlang.Add("字效", "Effekt");
            getlang.Add("上下标", "Hochgestellt/Tiefgestellt");
            getlang.Add("水平对齐", "Horizontal ausrichten");
            getlang.Add("垂直对齐", "Vertikal ausrichten");

            getlang.Add("内容属性", "Inhaltsattribut");
            getlang.Add("条码类型", "Typ");
            // "隐藏字符" here and "字符显示" in the barcode group map to the same value. Changing the text
            // for one key does not change the other.
            getlang.Add("隐藏字符", "Under#");
            getlang.Add("条码序号", "Kopien");

            getlang.Add("日期属性", "Datumsattribut");
            getlang.Add("日期格式", "Datumsformat");
            getlang.Add("时间格式", "Zeitformat");

            getlang.Add("专业模式", "Professioneller Modus");
            getlang.Add("极简模式", "Einfacher Modus");

            getlang.Add("页面", "Seite");
            getlang.Add("动物", "Tier");

            getlang.Add("认证标志", "Zertifizierung");
            // Single-character keys such as "日" match only a lookup of exactly that one character.
            // The table never matches substrings, so a longer phrase that contains "日" does not
            // find this entry.
            getlang.Add("日", "Tag");
            getlang.Add("周期", "Zeitraum");
            getlang.Add("竖向", "Vertikal");

            getlang.Add("线宽", "Gewicht");
            getlang.Add("填充", "Füllen");

            getlang.Add("对象设置", "Moduleinstellungen");
            getlang.Add("模块长度", "Länge");
            getlang.Add("块数", "Anzahl");
            getlang.Add("位置", "Position");

            getlang.Add("上一层", "Nach oben");
            getlang.Add("下一层", "Nach unten");

            getlang.Add("清空单元格", "Leere Zelle");
            getlang.Add("自适应", "Adaptiv");

            getlang.Add("打印设置", "Druckeinstellungen");
            getlang.Add("是否清除空格", "Leerzeichen entfernen oder nicht");

            getlang.Add("请确保Word页面设置正确", "Stellen Sie sicher, dass die Word-Seite korrekt eingerichtet ist");
            getlang.Add("请先断开当前导入文件", "Bitte zuerst die aktuelle Importdatei trennen");
            getlang.Add("导入Excel", "Excel importieren");
            getlang.Add("导入Word", "Word importieren");
            getlang.Add("导入PDF", "PDF importieren");
            getlang.Add("导入图片", "Bild importieren");
            getlang.Add("图片文件", "Bilddatei");
            getlang.Add("图片文件夹", "Bildordner");
            getlang.Add("Excel打印范围", "Excel-Druckbereich");
            // The missing space after the comma in these calls has no effect. Only the contents of
            // the string literals become keys and values.
            getlang.Add("更新中","Wird aktualisiert");
            getlang.Add("复制并新建","Kopieren und neu");
            getlang.Add("请选择文件路径","Bitte Dateipfad wählen");

            // 耗材类型
            getlang.Add("未识别耗材", "Falsches Verbrauchsmaterial");
            // Colour names are plain keys. Variants like "深绿色", "深蓝色" and "透明色" further down are
            // separate keys and are not derived from these.
            getlang.Add("黑色", "Schwarz");
            getlang.Add("橙色", "Orange");
            getlang.Add("透明", "Transparent");
            getlang.Add("白色", "Weiß");
            getlang.Add("红色", "Rot");
            getlang.Add("蓝色", "Blau");
            getlang.Add("黄色", "Gelb");
            getlang.Add("绿色", "Grün");
            getlang.Add("粉红", "Rosa");
            getlang.Add("银色", "Silber");
            getlang.Add("金色", "Gold");

            getlang.Add("灰色", "Grau");
            getlang.Add("色带", "Band");
            getlang.Add("标签", "Etikett");
            getlang.Add("连续标签", "Endlos");
            getlang.Add("连续贴纸", "Endlosetikett");
            getlang.Add("旗形模切", "Fahnen-Stanzung");
            getlang.Add("缠绕模切", "Umschlag-Stanzung");
            getlang.Add("其他模切", "Andere Stanzung");
            // The runs of spaces inside these keys are part of them. "名    称" with four spaces
            // finds "Name" here, "名称" finds "Name" through its own entry in the login group, and
            // "名 称" with one space finds nothing.
            getlang.Add("名    称", "Name");
            getlang.Add("颜    色", "Farbe");
            getlang.Add("宽    度", "Breite");
            // "总 长 度" with spaces between the characters is a different key from the unspaced
            // "总长度" in the ribbon-information group. The same holds for "打 印 量" versus "打印量" and
            // "使 用 量" versus "使用量".
            getlang.Add("总 长 度", "Gesamtlänge");
            getlang.Add("打 印 量", "Drucklänge");
            getlang.Add("使 用 量", "Verbrauch");
            getlang.Add("米", "Meter");
            // The lengths 45, 8 and 50 are literal digits inside these keys, not format
            // placeholders. Only those three full sentences are found. For example, "总 长 度：30 米"
            // has no entry.
            getlang.Add("总 长 度：45 米", "Gesamt Länge:45 Meter");
            // This key ends in a full-width colon "：". The colour-sticker keys below end in an
            // ASCII ":" instead, so the colon style a caller uses has to match the style of the
            // key it wants.
            getlang.Add("型    号：", "Modell");
            getlang.Add("总 长 度：8 米", "Gesamt Länge:8 Meter");
            getlang.Add("总 长 度：50 米", "Gesamt Länge:50 Meter");
            getlang.Add("编    号：", "Nummer");
            getlang.Add("剩 余 量：", "Verbleibende Menge");
            getlang.Add("银色贴纸:", "Silbernes Etikett");
            getlang.Add("黄色贴纸:", "Gelbes Etikett");
            getlang.Add("白色贴纸:", "Weißes Etikett");
            getlang.Add("未知:", "Unbekannt");

            getlang.Add("布局文件", "Layout");
            getlang.Add("所有文件", "Alle");
            // "导出本机" and "导出本机文件" are two keys with the same value. Either spelling looks up the
            // same display text.
            getlang.Add("导出本机", "Datei auf SD-Karte exportieren");
            getlang.Add("固件升级", "Versionsaktualisierung");

            getlang.Add("请选择Excel", "Bitte Excel auswählen");
            getlang.Add("请选择Word", "Bitte Word auswählen");

            // These validation messages belong to start/end range input. "起始值请输入一个（A-Z）字符" and
            // "结束值请输入一个（A-Z）字符" share one value, while the lower-case (a-z) pair have values that
            // differ from each other.
            getlang.Add("起始值不能为空", "Der Startwert darf nicht leer sein");
            getlang.Add("结束值不能为空", "Der Endwert darf nicht leer sein");
            getlang.Add("起始值不在范围内", "Außerhalb des Bereichs");
            getlang.Add("起始值不能大于结束值", "Bitte Start- und Endwert vertauschen");
            getlang.Add("起始值请输入一个（A-Z）字符", "Bitte Daten eingeben (A-Z)");
            getlang.Add("结束值请输入一个（A-Z）字符", "Bitte Daten eingeben (A-Z)");
            getlang.Add("起始值请输入一个（a-z）字符", "Bitte Startdaten eingeben (a-z)");
            getlang.Add("结束值请输入一个（a-z）字符", "Bitte Enddaten eingeben (a-z)");

            getlang.Add("桌面","Desktop");
            getlang.Add("我的文档","Meine Dokumente");
            getlang.Add("画分隔线","Durchgezogene Linie");
            getlang.Add("表名","Name");            
            getlang.Add("分隔线","Durchgezogene Linie");
            getlang.Add("常用工具","Allgemeine Werkzeuge");
            getlang.Add("映像合并字段","Bild-Serienfeld");
            getlang.Add("粘贴为条码","Als Barcode einfügen");
            getlang.Add("粘贴为文本","Als Text einfügen");
            getlang.Add("完成","Fertig");
            // The device and connection messages start here. Their keys mostly end in the
            // full-width "！", but some, such as "通讯异常!", use the ASCII "!", and the exact mark is
            // part of the key.
            getlang.Add("当前的打印机类型不匹配，无法打印！", "Das aktuelle Druckermodell stimmt nicht überein. Drucken ist nicht möglich!");
            getlang.Add("请检查设备电源是否打开、USB连线是否正确连接！", "Bitte prüfen Sie, ob der Drucker eingeschaltet ist und ob das USB-Kabel korrekt angeschlossen ist!");
            getlang.Add("请检查USB连线是否正确连接，并重启打印机！", "Bitte prüfen Sie, ob das USB-Kabel korrekt angeschlossen ist, und starten Sie den Drucker neu!");
            getlang.Add("通讯异常!", "Kommunikationsfehler!");
            getlang.Add("继续打印", "Fortfahren");
            getlang.Add("打印中，稍后再试", "Druckvorgang läuft. Bitte versuchen Sie es später erneut.");
            getlang.Add("设备忙，稍后再试", "Das Gerät ist beschäftigt. Bitte versuchen Sie es später erneut.");
            getlang.Add("当前设置机型与连接机型不符！", "Das konfigurierte Druckermodell stimmt nicht mit dem angeschlossenen Druckermodell überein!");
            getlang.Add("启动读取耗材命令发送失败！", "Der Befehl zum Starten des Auslesens der Verbrauchsmaterialien konnte nicht gesendet werden!");
            getlang.Add("状态查询命令失败!", "Der Statusabfragebefehl konnte nicht gesendet werden!");
            getlang.Add("返回耗材命令发送失败", "Der Befehl zum Zurückgeben der Verbrauchsmaterialinformationen konnte nicht gesendet werden!");
            getlang.Add("读取耗材失败", "Die Verbrauchsmaterialinformationen konnten nicht gelesen werden!");
            getlang.Add("启动读取耗材超时！", "Zeitüberschreitung beim Starten des Auslesens der Verbrauchsmaterialien!");
            getlang.Add("打开设备失败。", "Das Gerät konnte nicht geöffnet werden.");
            // The number of dots in a key matters. "正在检测设备..." has three ASCII dots with no space,
            // while "正在收集图像数据... ..." and "正在生成半切数据... ..." have two groups of three separated by
            // a space.
            getlang.Add("正在检测设备...", "Gerät wird erkannt...");
            // "自动装入耗材失败" and "耗材自动装入失败" use the same words in a different order. They are two keys
            // that give the same value.
            getlang.Add("自动装入耗材失败", "Das automatische Laden der Verbrauchsmaterialien ist fehlgeschlagen.");
            getlang.Add("耗材自动装入失败", "Das automatische Laden der Verbrauchsmaterialien ist fehlgeschlagen.");
            getlang.Add("自动装入耗材命令超时", "Zeitüberschreitung beim automatischen Laden der Verbrauchsmaterialien.");
            getlang.Add("上盖异常打开", "Die obere Abdeckung wurde unerwartet geöffnet.");
            getlang.Add("检测色带失败", "Das Farbband konnte nicht erkannt werden.");
            getlang.Add("检测色带命令超时", "Zeitüberschreitung beim Befehl zur Erkennung des Farbbands.");
            getlang.Add("启动打印...", "Druckvorgang wird gestartet...");
            getlang.Add("启动打印失败", "Der Druckvorgang konnte nicht gestartet werden.");
            getlang.Add("启动打印命令超时", "Zeitüberschreitung beim Befehl zum Starten des Druckvorgangs.");
            // "打印已完成" and the later "打印完成" are distinct keys, and their values are not identical
            // strings.
            getlang.Add("打印已完成", "Druck abgeschlossen");
            getlang.Add("检测设备失败", "Das Gerät konnte nicht erkannt werden.");
            getlang.Add("检测设备超时", "Zeitüberschreitung bei der Geräteerkennung.");
            getlang.Add("打印中...", "Druckt...");
            // "打印被终止" here and "打印被终止！" with a full-width exclamation mark further down are both
            // present. Each returns its own value, one ending in a full stop and the other in "!".
            getlang.Add("打印被终止", "Der Druckvorgang wurde abgebrochen.");
            getlang.Add("正在传输数据...", "Daten werden übertragen...");
            getlang.Add("传输数据错误", "Datenübertragungsfehler.");
            getlang.Add("批量写错误!", "Schreibfehler!");
            getlang.Add("批量读错误!", "Lesefehler!");
            getlang.Add("正在收集图像数据... ...", "Daten werden gesammelt... ...");
            getlang.Add("耗材已用完", "Die Verbrauchsmaterialien sind aufgebraucht.");
            getlang.Add("耗材未安装", "Verbrauchsmaterialien sind nicht installiert.");
            getlang.Add("未检测到耗材", "Verbrauchsmaterialien wurden nicht erkannt.");
            getlang.Add("未识别到耗材", "Verbrauchsmaterialien wurden nicht erkannt.");
            getlang.Add("请检查耗材余量", "Bitte prüfen Sie die verbleibende Menge der Verbrauchsmaterialien.");
            getlang.Add("发送清洁命令失败!", "Fehlgeschlagen to send cleaning command!");
            getlang.Add("清洁完成!", "Reinigung abgeschlossen!");
            getlang.Add("清洁超时!", "Zeitüberschreitung bei der Reinigung!");
            getlang.Add("设备执行命令超时", "Zeitüberschreitung bei der Ausführung des Gerätebefehls.");
            getlang.Add("打开设备成功。", "Das Gerät wurde erfolgreich geöffnet.");
            getlang.Add("设备进入待机状态", "Das Gerät befindet sich im Standby-Modus.");
            getlang.Add("设备检测命令超时", "Zeitüberschreitung beim Geräteerkennungsbefehl.");
            getlang.Add("读取DPI命令失败!", "Der Befehl zum Auslesen des DPI-Werts konnte nicht gesendet werden!");
            getlang.Add("读取DPI值失败", "Der DPI-Wert konnte nicht gelesen werden.");
            getlang.Add("启动打印超时!", "Zeitüberschreitung beim Starten des Druckvorgangs!");
            getlang.Add("启动打印成功", "Drucken erfolgreich gestartet");
            getlang.Add("打印终止", "Druckvorgang abgebrochen.");
            getlang.Add("请更换清洁带后按下机器清洁键进行清洁", "Bitte ersetzen Sie das Reinigungsband und drücken Sie die Reinigungstaste am Gerät, um die Reinigung zu starten.");
            getlang.Add("清洁辊需要清洁", "Die Reinigungswalze muss gereinigt werden");
            getlang.Add("读取色带失败!", "Die Farbbandinformationen konnten nicht gelesen werden!");
            getlang.Add("读色带参数失败", "Die Farbbandparameter konnten nicht gelesen werden.");
            getlang.Add("设置材料失败！", "Das Medium konnte nicht eingestellt werden!");
            getlang.Add("启动半切已失败！", "Das Halb-Schneiden konnte nicht gestartet werden!");
            getlang.Add("半切中...", "Halb-Schnitt läuft...");
            getlang.Add("半切被终止！", "Der Halb-Schnitt wurde abgebrochen!");
            getlang.Add("半切完成！", "Halb-Schnitt abgeschlossen!");
            getlang.Add("终止半切失败!", "Der Halb-Schnitt konnte nicht gestoppt werden!");
            getlang.Add("全切中...", "Vollschnitt läuft...");
            getlang.Add("全切被终止！", "Der Vollschnitt wurde abgebrochen!");
            getlang.Add("全切完成！", "Vollschnitt abgeschlossen!");
            getlang.Add("终止全切失败！", "Der Vollschnitt konnte nicht gestoppt werden!");
            getlang.Add("命令失败!", "Befehl fehlgeschlagen!");
            // "系统错误!" with an ASCII exclamation mark is a separate key from "系统错误！错误：" in the
            // earlier validation group. Neither key matches the other as a prefix.
            getlang.Add("系统错误!", "Systemfehler!");
            getlang.Add("写错误!", "Schreibfehler!");
            getlang.Add("读错误!", "Lesefehler!");
            getlang.Add("正在生成半切数据... ...", "Daten für den Halb-Schnitt werden erzeugt...");
            getlang.Add("收集数据出错！", "Fehler beim Erfassen der Daten!");
            getlang.Add("启动半切成功", "Halb-Schnitt erfolgreich gestartet.");
            getlang.Add("正在启动全切... ...", "Vollschnitt wird gestartet...");
            getlang.Add("启动全切成功", "Vollschnitt erfolgreich gestartet.");
            getlang.Add("正在传送数据... ...", "Daten werden übertragen...");
            getlang.Add("打印完成", "Druck Abgeschlossen");
            getlang.Add("接收错误!", "Empfangsfehler!");
            getlang.Add("校验和错误!", "Prüfsummenfehler!");
            getlang.Add("测不到打印材料", "Das Druckmedium konnte nicht erkannt werden.");
            getlang.Add("出口检测不到材料", "Am Ausgabesensor wurde kein Medium erkannt.");
            getlang.Add("入口检测不到材料", "Am Eingabesensor wurde kein Medium erkannt.");
            getlang.Add("光电检测不到色带", "Das Farbband wurde vom optischen Sensor nicht erkannt.");
            getlang.Add("色带出错", "Band error");
            getlang.Add("色带断带", "Das Farbband ist gerissen.");
            // The parentheses in this key are ASCII "(" and ")", while the full-width comma inside
            // them is not. Each of these characters has to match exactly.
            getlang.Add("打印异常(色带断、未收紧或者堵管)", "Druckfehler (Farbband gerissen, nicht gespannt oder Schlauch blockiert).");
            getlang.Add("色带用完", "Das Farbband ist aufgebraucht.");
            getlang.Add("贴纸用完", "Die Etiketten sind aufgebraucht.");
            getlang.Add("贴纸长度已用完", "Die Etikettenlänge ist aufgebraucht.");
            getlang.Add("贴纸读取错误", "Fehler beim Lesen des Etiketts.");
            getlang.Add("读贴纸参数失败", "Die Etikettenparameter konnten nicht gelesen werden.");
            getlang.Add("切刀出错", "Schneidefehler");
            // The digit 0 at the end of the key is literal text, not a placeholder. "色带余量为1" would
            // not find this entry.
            getlang.Add("色带余量为0", "Die verbleibende Farbbandmenge beträgt 0.");
            getlang.Add("贴纸余量为0", "Die verbleibende Etikettenmenge beträgt 0.");
            getlang.Add("系统内部出错", "Systemfehler");
            getlang.Add("上盖没盖好", "Die obere Abdeckung ist nicht richtig geschlossen.");
            getlang.Add("上盖打开", "Die obere Abdeckung ist geöffnet.");
            getlang.Add("上盖被打开", "Die obere Abdeckung wurde geöffnet.");
            getlang.Add("请关闭耗材仓盖", "Bitte schließen Sie die Abdeckung des Verbrauchsmaterialfachs.");
            getlang.Add("打印头故障", "Druckkopffehler");
            getlang.Add("清洁装置故障", "Fehler des Reinigungsgeräts");
            getlang.Add("色带计数用完", "Der Farbbandzähler ist aufgebraucht.");
            getlang.Add("读色带参数错误", "Fehler beim Lesen der Farbbandparameter.");
            getlang.Add("请装入正确色带", "Bitte legen Sie das richtige Farbband ein.");
            getlang.Add("标签计数用完", "Der Etikettenzähler ist aufgebraucht.");
            getlang.Add("读标签参数错误", "Fehler beim Lesen der Etikettenparameter.");
            getlang.Add("请装入正确标签", "Bitte legen Sie das richtige Etikett ein.");
            getlang.Add("发送命令时通讯故障", "Kommunikationsfehler beim Senden des Befehls");
            getlang.Add("执行DMA传输时通讯故障", "Kommunikationsfehler während der DMA-Übertragung");
            getlang.Add("堵纸或色带已用完", "Papierstau oder Farbband aufgebraucht.");
            // "标签用完" and "标签已用完！" are different keys, one without and one with "已" and the
            // full-width exclamation mark. Likewise "色带用完" and "色带已用完！" each need their own
            // spelling.
            getlang.Add("标签用完", "Ende of Etikett");
            getlang.Add("半切刀故障", "Fehler des Halbabschneiders");
            getlang.Add("全切刀故障", "Fehler des Vollschneiders");
            getlang.Add("打印头连接故障", "Verbindungsfehler des Druckkopfs");
            getlang.Add("打印头电机故障", "Fehler des Druckkopfmotors");
            getlang.Add("设备忙", "Das Gerät ist beschäftigt.");
            getlang.Add("固件出错", "Firmware-Fehler");
            getlang.Add("上盖未压紧", "Die obere Abdeckung ist nicht richtig eingerastet.");
            getlang.Add("热缩管未装好", "Der Schrumpfschlauch ist nicht korrekt installiert.");
            getlang.Add("热缩管用完", "Der Schrumpfschlauch ist aufgebraucht.");
            getlang.Add("色带未收紧或已用完", "Das Farbband ist nicht gespannt oder aufgebraucht.");
            getlang.Add("标签已用完！", "Ende of Etikett!");
            getlang.Add("色带已用完！", "Das Farbband ist aufgebraucht!");
            getlang.Add("色带长度已用完", "Die Farbbandlänge ist aufgebraucht.");
            getlang.Add("全切刀出错！", "Fehler am Vollschnittmesser!");
            getlang.Add("上盖异常！", "Fehler der oberen Abdeckung!");
            getlang.Add("热缩管未装好！", "Der Schrumpfschlauch ist nicht korrekt installiert!");
            getlang.Add("热缩管用完！", "Der Schrumpfschlauch ist aufgebraucht!");
            getlang.Add("打印被终止！", "Der Druckvorgang wurde abgebrochen!");
            // These busy messages all use the full-width comma "，" before "稍后再试". The same words
            // joined by an ASCII comma are not in the table.
            getlang.Add("清洁中，稍后再试", "Reinigung, bitte später erneut versuchen");
            getlang.Add("走板中，稍后再试", "Einzug, bitte später erneut versuchen");
            getlang.Add("回纸中，稍后再试", "Rückspulen, bitte später erneut versuchen");
            getlang.Add("半切中，稍后再试", "Halb-Schnitt läuft. Bitte versuchen Sie es später erneut.");
            getlang.Add("全切中，稍后再试", "Vollschnitt läuft. Bitte versuchen Sie es später erneut.");
            getlang.Add("打印已启动", "Druck starten");
            getlang.Add("切换", "Umschalten");
            getlang.Add("贴纸未装好", "Etikett ist nicht installiert");
            getlang.Add("耗材未装好", "Etikett ist nicht installiert");
            getlang.Add("打印被本地终止", "Druckvorgang lokal abgebrochen.");
            getlang.Add("贴纸盒型号错", "Wrong Etikett Modell");
            getlang.Add("贴纸盒读写错误", "Lese-/Schreibfehler des Etiketts");
            getlang.Add("色带盒型号错", "Wrong Band Modell");
            getlang.Add("读整机耗材用量，稍后再试！", "Verbrauch des Verbrauchsmaterials wird gelesen, bitte später erneut versuchen!");
            getlang.Add("色带盒读写错误", "Lese-/Schreibfehler des Farbbands");
            getlang.Add("读色带信息失败，稍后再试！", "Lesen des Farbbands fehlgeschlagen, bitte später erneut versuchen!");
            getlang.Add("无可用设备！", "Kein Drucker verfügbar");
            getlang.Add("读耗材信息失败，稍后再试！", "Verbrauchsmaterial konnte nicht gelesen werden, bitte später erneut versuchen!");
            getlang.Add("不支持该文件格式", "Das Dateiformat wird nicht unterstützt");
            // This key shares its value with "不支持该文件格式" just above. The formatted variant
            // "范围字符串'{0}'格式不正确" further down keeps a {0} placeholder in both key and value, so
            // string.Format(value, "1-") yields "The format of the range string'1-' is incorrect".
            getlang.Add("范围字符串格式不正确", "Das Dateiformat wird nicht unterstützt");
            getlang.Add("输入", "Eingabe");
            getlang.Add("条码", "Barcode");
            getlang.Add("供人识读字符（条码）", "Barcode");
            getlang.Add("字符显示", "Under#");
            getlang.Add("对齐方式", "Ausrichtung");
            getlang.Add("字符大小", "Breite");
            getlang.Add("垂直偏移", "V-Versatz");
            getlang.Add("左上位置", "Position");

            // "显示" and "隐藏" map to "Ein" and "Aus", and so do "开" and "关" in the cutter-settings
            // group. Code that compares display texts cannot tell these pairs apart.
            getlang.Add("显示", "Ein");
            getlang.Add("隐藏", "Aus");
            getlang.Add("左齐", "Links");
            getlang.Add("居中", "Mitte");
            getlang.Add("右齐", "Rechts");

            getlang.Add("分散", "Verteilt");
            // The multiplier keys use ASCII digits and a full stop as the decimal point, while the
            // values use a German decimal comma. "1.5倍" finds "1,5-fach", but a lookup of "1,5倍"
            // finds nothing.
            getlang.Add("1倍", "1 Mal");
            getlang.Add("1.5倍", "1,5-fach");
            getlang.Add("2倍", "2-fach");
            getlang.Add("2.5倍", "2,5-fach");
            getlang.Add("3倍", "3-fach");
            // These separator names are ordinary entries. "句点" returns "Zeitraum", which is the
            // same value stored for "周期".
            getlang.Add("空格", "Leerzeichen");
            getlang.Add("斜杠", "Schrägstrich");
            getlang.Add("减号", "Minus");
            getlang.Add("句点", "Zeitraum");
            getlang.Add("冒号", "Doppelpunkt");            

            // Frame thickness options. Each key is independent of the similar "线宽" and "线框粗细"
            // entries elsewhere.
            getlang.Add("细框", "Dünn");
            getlang.Add("粗框", "Dick");
            getlang.Add("特殊边框", "Spezial");

            // "粗斜体", "加粗" and "正常" are separate keys. "加粗" shares the value "Fett" with "粗体" in
            // the text-format group.
            getlang.Add("粗斜体", "Fett-Kursiv");
            getlang.Add("加粗", "Fett");
            getlang.Add("正常", "Keine");

            // File-menu texts. "导出本机文件" repeats the value already given to "导出本机", and "保存云端"
            // shares its value with "保存到云端" in the file-browser group.
            getlang.Add("路径", "Pfad");
            getlang.Add("文件", "Datei");
            getlang.Add("新建", "Neu");
            getlang.Add("打开", "Öffnen");
            getlang.Add("导入", "Importieren");
            getlang.Add("导出本机文件", "Datei auf SD-Karte exportieren");
            getlang.Add("导入本机文件", "SD-Karte");
            getlang.Add("保存", "Speichern");
            getlang.Add("保存云端", "Speichern to cloud");
            getlang.Add("另存为", "Speichern unter");
            getlang.Add("另存为模板", "Als Vorlage speichern");
            getlang.Add("数据库", "Datenbank");
            getlang.Add("设置", "Einstellung");
            getlang.Add("打印预览", "Druck Vorschau");
            getlang.Add("打印", "Druck");
            getlang.Add("多色打印", "Multi-Farbe Druck");
            getlang.Add("最近的文件", "Zuletzt Dateien");
            getlang.Add("关闭", "Schließen");
            getlang.Add("退出", "Beenden");

            // Edit-menu texts. "重做" returns "Wiederholen", the same value as "重复" near the top, so
            // a displayed "Wiederholen" does not show which source key produced it.
            getlang.Add("编辑", "Bearbeiten");
            getlang.Add("撤销", "Rückgängig");
            getlang.Add("重做", "Wiederholen");
            getlang.Add("全选", "Alle");
            getlang.Add("复制", "Kopieren");
            getlang.Add("剪切", "Schneiden");
            getlang.Add("粘贴", "Einfügen");
            getlang.Add("复制到", "Kopieren To");
            getlang.Add("删除", "Löschen");

            getlang.Add("添加到收藏夹", "Add to Favoriten");
            getlang.Add("锁定", "Sperren");
            getlang.Add("解锁", "Entsperren");
            getlang.Add("属性", "Attribut");

            getlang.Add("查找", "Suchen");
            getlang.Add("替换", "Ersetzen");
            getlang.Add("区域反色", "Invert Farbe");

            getlang.Add("视图", "Ansichten");
            getlang.Add("工具栏", "Werkzeugleiste");
            getlang.Add("材料", "Medium");
            getlang.Add("文本", "Text");
            getlang.Add("布局", "Layout");
            getlang.Add("表格", "Tabelle");
            getlang.Add("剪切框", "Schneiden box");
            getlang.Add("颜色", "Farbe");
            getlang.Add("自定义", "DIY");
            getlang.Add("标尺", "Lineal");
            getlang.Add("系统默认", "Standardwerte");

            // Measurement-unit names. These values are display text only, and nothing in this
            // method converts between units.
            getlang.Add("英寸", "Zoll");
            getlang.Add("厘米", "CM");
            getlang.Add("毫米", "MM");

            getlang.Add("标签尺寸", "Etikett Größe");
            getlang.Add("网格线", "Gitternetzlinie");
            getlang.Add("网格线宽度", "Breite");
            getlang.Add("缩放", "Zoom");

            getlang.Add("管理", "Verwaltung");
            getlang.Add("重命名", "Umbenennen");

            getlang.Add("模式", "Modus");
            getlang.Add("专业", "Professionell");

            getlang.Add("快捷打印", "Quick Druck");

            // Insert-menu entries. "图像" and "图片" are different keys that both return "Bild".
            getlang.Add("插入", "Einfügen");
            getlang.Add("排列文本", "Text anordnen");
            getlang.Add("条形码", "Barcode");            
            getlang.Add("装饰框", "Decorative Rahmen");
            getlang.Add("图像", "Bild");
            getlang.Add("形状", "Form");
            getlang.Add("矩形", "Rechteck");
            getlang.Add("圆角矩形", "Abgerundetes Rechteck");

            getlang.Add("椭圆", "Ellipse");
            getlang.Add("多边形", "Polygon");
            getlang.Add("直角箭头", "Pfeil");
            getlang.Add("图片", "Bild");
            getlang.Add("剪贴图", "Bild zuschneiden");
            getlang.Add("来自文件", "From Datei");
            getlang.Add("画面捕捉", "Druck screen");
            getlang.Add("电力电信标识", "Strom-/Telekom-Symbol");
            getlang.Add("符号", "Symbol");
            getlang.Add("线缆标签", "Cable");
            getlang.Add("日期和时间", "Datum and Zeit");
            getlang.Add("对象", "Object");
            getlang.Add("序号", "SEQ");

            getlang.Add("新建页", "Neu Seite");
            getlang.Add("单页", "Single Seite");
            getlang.Add("多页", "Multi-Seite");

            getlang.Add("删除页", "Delete Seite");
            getlang.Add("删除后续页", "Delete subsequent Seite");
            getlang.Add("当前页", "Aktuell Seite");
            getlang.Add("后续页", "Follow-Nach oben Seite");

            // The alignment group starts here. "上对齐(相对选中对象)" uses ASCII parentheses around its
            // qualifier, which must match exactly, unlike the full-width parentheses used in the
            // paper-orientation keys.
            getlang.Add("对齐", "Ausrichtung");
            getlang.Add("垂直居中", "Center in Vertikal");
            getlang.Add("底部对齐", "Unten");
            getlang.Add("左对齐", "Links");
            getlang.Add("水平居中", "Center in Horizontal");
            getlang.Add("右对齐", "Rechts");

            getlang.Add("上对齐(相对选中对象)", "Top in Vertikal");
            getlang.Add("顺序", "Reihenfolge");
            getlang.Add("置顶", "Oben");
            getlang.Add("上移一层", "Nach oben");
            getlang.Add("置底", "Unten");
            getlang.Add("下移一层", "Nach unten");

            getlang.Add("应用到", "Anwenden");
            getlang.Add("其他页", "Andere Seite");

            getlang.Add("旋转", "Drehen");
            // The "º" in these two rotate keys is the ordinal indicator character, not the "°"
            // degree sign used in "双数段旋转180°". A caller that spells either one with the other
            // character gets no match.
            getlang.Add("向右旋转90º", "Um 90º im Uhrzeigersinn drehen");
            getlang.Add("向左旋转90º", "Um 90º gegen den Uhrzeigersinn drehen");
            getlang.Add("自定义角度", "Benutzerdefinierter Winkel");
            getlang.Add("群组", "Gruppe");
            getlang.Add("取消群组", "Abbrechen Gruppe");

            // Table-editing texts. "行" and "列" are single-character keys and match only
            // themselves, never "行高" or "列宽", which have their own entries.
            getlang.Add("行", "Zeile");
            getlang.Add("列", "Spalte");

            getlang.Add("行高", "Reienhöhe");
            getlang.Add("指定行高", "Reienhöhe festlegen");
            getlang.Add("最合适行高", "Optimale Reienhöhe");

            getlang.Add("列宽", "Spaltenbreite");
            getlang.Add("指定列宽", "Spaltenbreite festlegen");
            getlang.Add("最合适列宽", "Optimale Spaltenbreite");

            getlang.Add("合并单元格", "Zellen verbinden");
            getlang.Add("拆分单元格", "Zellen teilen");
            getlang.Add("边框和底纹", "Rahmen und Schattierung");
            getlang.Add("表格属性", "Tabelleneigenschaften");

            // Cut-frame entries. "转为剪切框" and "转换成剪切框" further down are two keys that share the
            // same value.
            getlang.Add("添加剪切框", "Schnittrahmen hinzufügen");
            getlang.Add("转为剪切框", "In Schnittrahmen umwandeln");

            getlang.Add("边饰", "Kante");
            getlang.Add("矩形剪切框", "Rechteckiger Schnittrahmen");
            getlang.Add("圆角矩形剪切框", "Abgerundeter rechteckiger Schnittrahmen");
            getlang.Add("椭圆剪切框", "Ovaler Schnittrahmen");
            getlang.Add("三角形剪切框", "Dreieckiger Schnittrahmen");

            // Tools and help menu. "检查更新" shares the value "Versionsaktualisierung" with "固件升级" in
            // the file-group entries.
            getlang.Add("工具", "Werkzeug");
            getlang.Add("锁定布局", "Sperren layout");
            getlang.Add("模板管理", "Vorlage management");
            getlang.Add("语言", "Sprache");
            getlang.Add("帮助", "Hilfe");
            getlang.Add("使用帮助", "Hilfe verwenden");
            getlang.Add("检查更新", "Versionsaktualisierung");
            getlang.Add("模板更新", "Vorlage update");
            getlang.Add("云服务", "Cloud-Dienst");
            getlang.Add("关于", "Info");
            getlang.Add("在线", "Online");

            getlang.Add("读取", "Lesen");
            getlang.Add("信息", "Informationen");

            getlang.Add("自动", "Automatisch");

            // These keys use full-width parentheses "（" and "）". The same words in ASCII
            // parentheses would be different keys.
            getlang.Add("纸张水平（横向）", "Papier Ausrichtung(Horizontal)");
            getlang.Add("纸张垂直（纵向）", "Papier Ausrichtung(Vertikal)");

            getlang.Add("粗体", "Fett");
            getlang.Add("斜体", "Kursiv");
            getlang.Add("下划线", "Unterstreichen");
            getlang.Add("文字效果", "Text Effekt");
            getlang.Add("无效果", "Keine");
            getlang.Add("浅阴影", "Leichter Schatten");
            getlang.Add("阴影", "Schatten");
            // The two slashes are inside the string literal, so this line is an active entry whose
            // key really starts with "//". It is separate from the plain "水平" key in the
            // media-options group, and a lookup of "水平" never reaches it.
            getlang.Add("//水平", "Horizontal");
            getlang.Add("轮廓线", "Kontur");
            getlang.Add("包围线", "Surround Linie");
            getlang.Add("文字外框", "Rahmen");

            getlang.Add("颜色翻转", "Invert Farbe");

            // "增大字体尺寸" and "放大" share "Vergrößern", and "缩小字体尺寸" and "缩小" share "Verkleinern".
            getlang.Add("增大字体尺寸", "Vergrößern");
            getlang.Add("缩小字体尺寸", "Verkleinern");

            getlang.Add("文本向左对齐", "Links");
            getlang.Add("文本居中", "Mitte");
            getlang.Add("文本向右对齐", "Rechts");
            getlang.Add("文本两端对齐", "Blocksatz");

            getlang.Add("文本竖排", "Vertikal");
            getlang.Add("上标", "Hochgestellt");
            getlang.Add("下标", "Tiefgestellt");
            getlang.Add("文本顶部对齐", "Oben");
            getlang.Add("文本垂直居中", "Center in Vertikal");
            getlang.Add("文本底部对齐", "Unten");

            // The "(相对打印区域)" and "(相对选中对象)" variants are full keys in their own right. Removing
            // the bracketed qualifier from a caller's string would find the shorter key instead,
            // if one exists.
            getlang.Add("上对齐(相对打印区域)", "Oben");
            getlang.Add("垂直居中(相对打印区域)", "Center in Vertikal");
            getlang.Add("底部对齐(相对打印区域)", "Unten");
            getlang.Add("左对齐(相对打印区域)", "Links");
            getlang.Add("水平居中(相对打印区域)", "Center in Horizontal");
            getlang.Add("右对齐(相对打印区域)", "Rechts");

            getlang.Add("水平均分", "Justify in Horizontal");
            getlang.Add("垂直均分", "Justify in Vertikal");
            getlang.Add("顶部对齐(相对选中对象)", "Oben");
            getlang.Add("垂直居中(相对选中对象)", "Center in Vertikal");
            getlang.Add("底部对齐(相对选中对象)", "Unten");
            getlang.Add("左对齐(相对选中对象)", "Links");
            getlang.Add("水平居中(相对选中对象)", "Center in Horizontal");
            getlang.Add("右对齐(相对选中对象)", "Rechts");

            // Both rotate directions map to the same "Drehen". Only the keys tell them apart.
            getlang.Add("向左旋转", "Drehen");
            getlang.Add("向右旋转", "Drehen");

            getlang.Add("打组", "Gruppe");
            getlang.Add("解散组", "Gruppierung aufheben");

            getlang.Add("放大", "Vergrößern");
            getlang.Add("缩小", "Verkleinern");

            // Row and column insert/delete texts. "设置行高" and "指定行高" are separate keys that share
            // one value.
            getlang.Add("插入一行", "Zeile einfügen");
            getlang.Add("插入一列", "Einfügen Spalte");
            getlang.Add("删除一行", "Zeile löschen");
            getlang.Add("删除一列", "Spalte löschen");
            getlang.Add("行高等分", "Reienhöhe gleichmäßig verteilen");
            getlang.Add("列宽等分", "Spalten Breite gleichmäßig verteilen");
            getlang.Add("设置行高", "Reienhöhe festlegen");
            getlang.Add("设置列宽", "Einstellen Spalte Breite");


            getlang.Add("三角剪切框", "Dreieckiger Schnittrahmen");
            getlang.Add("圆形剪切框", "Kreisförmiger Schnittrahmen");
            getlang.Add("转换成剪切框", "In Schnittrahmen umwandeln");

            // "当前机型" and "当前机型：" differ only by the trailing full-width colon. Both are stored,
            // and both return the same text without a colon.
            getlang.Add("当前机型", "Aktuell Drucker Modell"); 
            getlang.Add("当前机型：", "Aktuell Drucker Modell"); 
            getlang.Add("产品名称", "Produkt Name"); 
            getlang.Add("版本", "Version"); 
            getlang.Add("版权", "Urheberrecht");
            getlang.Add("公司名称", "Firma Name");
             
            // Multipage creation and catalog dialog texts. "确定" maps to "OK", and so does "确认登录"
            // in the cloud-login prompts.
            getlang.Add("新建多页", "Neu multipages");
            getlang.Add("页数", "Seitenzahl");
            getlang.Add("确定", "OK");
            getlang.Add("取消", "Abbrechen");
            getlang.Add("添加新分类", "Neuen Katalog hinzufügen");
            getlang.Add("分类名称", "Katalog Name");


            getlang.Add("预览", "Vorschau");
            getlang.Add("文字", "Text");
            getlang.Add("字体", "Schriftart");
            getlang.Add("样式", "Stil");
            getlang.Add("弧度", "Bogen");
            // The 20 in this key is literal text. The value is fixed as well, so no number is
            // inserted at display time.
            getlang.Add("提示：最多输入20个字符", "Hinweis:20 höchstens Zeichen");
            getlang.Add("显示基准线", "Anzeigen basislinie");

            getlang.Add("类型", "Typ");
            getlang.Add("间距", "Leerzeichen");
            getlang.Add("与路径距离", "Abstand zum Pfad");
            getlang.Add("字符间距", "Zeichen Abstand");

            getlang.Add("起始位置", "Start");
            getlang.Add("终止位置", "Ende");

            getlang.Add("文字对齐", "Ausrichtung");
            // Like the "//水平" entry, this key begins with two slashes inside the literal and is
            // distinct from the plain "垂直" key.
            getlang.Add("//垂直", "Vertikal");
            getlang.Add("文字方向", "Ausrichtung");
            getlang.Add("文字排列", "Textanordnung");
            getlang.Add("控制码", "Steuercode");

            getlang.Add("切换分类", "Switch Katalog");
            getlang.Add("分类", "Katalog");

            getlang.Add("上传", "Hochladen");
            getlang.Add("分享", "Teilen");
            getlang.Add("下载", "Herunterladen");

            getlang.Add("全部文件", "Alle Dateien");
            getlang.Add("共{ 0} 条", "Gesamt 0 pcs");
            getlang.Add("每页{ 0} 条", "Each Seite 0  pcs");

            // Pager texts. "前往{0}页" keeps a {0} placeholder in its value, so string.Format(value,
            // 3) gives "Seite to 3".
            getlang.Add("首页", "Startseite");
            getlang.Add("上一页", "Zurück Seite");
            getlang.Add("下一页", "Weiter Seite");
            getlang.Add("尾页", "Letzte Seite");
            getlang.Add("前往{0}页", "Seite to {0}");


            getlang.Add("搜索文件", "Suchen");
            // Account-page labels. These map plain field names only, and no user data passes
            // through this table.
            getlang.Add("账号ID", "Konto-ID");

            getlang.Add("更多账号", "Weitere Konten");

            getlang.Add("行业", "Branche");
            getlang.Add("邮箱", "E-Mail");
            getlang.Add("地址", "Adresse");
            getlang.Add("上次登录时间", "Last login Zeit");


            getlang.Add("更多登录记录", "Weitere Anmeldeprotokolle");

            getlang.Add("云数据", "Cloud-Daten");
            getlang.Add("模板", "Vorlage");
            getlang.Add("我的文件", "Meine Dokumente");

            getlang.Add("硕方云服务", "Vellevia-Cloud-Service");
            getlang.Add("输入手机号", "Input mobile phone Nummer");
            getlang.Add("输入条形码", "Input Barcode");
            getlang.Add("登录", "Anmelden");
            getlang.Add("获取验证码", "Bestätigungscode senden");
            getlang.Add("s秒后重发", "Erneut senden nach s Sekunden");
            getlang.Add("名称", "Name");
            getlang.Add("新建规格", "Neu");
            // The value spells the range with an en dash, "1–128", where the key has an ASCII
            // hyphen. Only the key takes part in matching, so this difference does not affect
            // lookups.
            getlang.Add("名称长度1-128，不能包含空格", "Der Name muss 1–128 Zeichen lang sein und darf keine Leerzeichen enthalten");
            getlang.Add("长度", "Länge");
            getlang.Add("宽度", "Breite");
            getlang.Add("过孔", "Mit Loch");

            // Segment-range labels. "起始段" and "结束段" return the same "Start" and "Ende" texts as
            // several other start/end keys.
            getlang.Add("段范围", "Bereich");
            getlang.Add("起始段", "Start");
            getlang.Add("结束段", "Ende");

            getlang.Add("选项", "Optionen");
            getlang.Add("半切", "Half Schneiden");
            getlang.Add("全无", "Keine");
            getlang.Add("划线", "Solide Linie");
            getlang.Add("全切", "Full Schneiden");
            // This key begins with two ASCII spaces before "注：", and they are part of the key. A
            // trimmed lookup string would miss the entry. The figure 200 appears literally in both
            // key and value.
            getlang.Add("  注：目前导出文件最大支持200段，如果超过200段则系统将从起始段开始保存200段内容！", "Hinweis: Die Exportdatei unterstützt derzeit maximal 200 Segmente. Wenn mehr als 200 Segmente vorhanden sind, speichert das System die ersten 200 Segmente ab dem Startsegment.");

            getlang.Add("过滤", "Filter");
            getlang.Add("字段", "Feld");
            getlang.Add("过滤条件", "Filter Einstellung");
            getlang.Add("值", "Wert");
            getlang.Add("条件", "Bedingung");
            // The comparison-operator values are display strings built from full-width "＞", "＜"
            // and "＝". The "小于" value ends with a space. No comparison is performed here.
            getlang.Add("等于", "=");
            getlang.Add("不等于", "＞＜");
            getlang.Add("大于", "＞");
            getlang.Add("大于或等于", "＞ or =");
            getlang.Add("小于", "＜ ");
            getlang.Add("小于或等于", "＜ or ＝");
            // Find-and-replace dialog texts. "查找&替换" contains an ASCII ampersand, which is stored
            // as plain text and is not processed in any way by this method.
            getlang.Add("查找内容", "Suchen nach");
            getlang.Add("查找上一个", "Search Zurück");
            getlang.Add("查找下一个", "Search Weiter");
            getlang.Add("区分大小写", "Groß-/Kleinschreibung beachten");
            getlang.Add("全字符匹配", "Match Alle Zeichen");
            getlang.Add("仅搜索选中的单元格", "Nur in ausgewählten Zellen suchen");
            getlang.Add("查找&替换", "Search & Ersetzen");

            getlang.Add("范围", "Bereich");
            getlang.Add("全部页", "Alle Seite");

            getlang.Add("全部替换", "Ersetzen Alle");

            // Toolbar-customisation and printer-selection texts follow.
            getlang.Add("自定义工具栏", "Benutzerdefinierte Symbolleiste");
            getlang.Add("自定义快捷工具栏", "Benutzerdefinierte Schnellzugriffsleiste");

            getlang.Add("选择打印机", "Auswählen Drucker");
            getlang.Add("添加", "Hinzufügen");
            getlang.Add("重置", "Zurücksetzen");
            getlang.Add("选择", "Auswählen");

            getlang.Add("直线", "Straight Linie");
            getlang.Add("辅助线", "Guide Linie");
            getlang.Add("分割线", "Durchgezogene Linie");
            getlang.Add("购买标签", "Warenkorb");

            // The series and model labels keep model names as literal text in both keys and
            // values. A model missing from these keys simply has no entry.
            getlang.Add("用于MP系列", "Für die MP-Serie");
            getlang.Add("用于LP系列", "Für die LP-Serie");
            getlang.Add("用于LCP系列", "Für die LCP-Serie");
            getlang.Add("用于SP系列", "Für die SP-Serie");
            getlang.Add("用于PP系列", "Für die PP-Serie");
            getlang.Add("用于TP系列", "Für die TP-Serie");
            getlang.Add("用于全部", "Apply to Alle");

            getlang.Add("G系列打印机", "G Series Drucker");
            getlang.Add("MP系列打印机", "MP Series Drucker");
            getlang.Add("LP系列打印机", "LP Series Drucker");
            getlang.Add("LCP系列打印机", "LCP Series Drucker");
            getlang.Add("SP系列打印机", "SP Series Drucker");
            getlang.Add("PP系列打印机", "PP Series Drucker");
            getlang.Add("TP线号机系列", "TP Series Drucker");
            getlang.Add("T50Plus/T50Pro/T50打印机", "T50M Plus/T50M Pro Drucker");
            getlang.Add("T50A/T80打印机", "T50M/T80M Drucker");
            getlang.Add("T50A系列打印机", "T50M Series Drucker");
            getlang.Add("T50A打印机", "T50M Drucker");
            getlang.Add("T50M打印机", "T50M Drucker");
            getlang.Add("T50 Plus打印机", "T50M Plus Drucker");
            getlang.Add("T50 Pro打印机", "T50M Pro Drucker");
            getlang.Add("T80S 打印机", "T80S Drucker");
            getlang.Add("T80系列打印机", "T80 Series Drucker");
            getlang.Add("TP2000打印机", "TP2000M Drucker");
            getlang.Add("请选择打印机", "Bitte Auswählen Drucker");

            // Label-type names. "透明标签" returns "Transparent", the same value as the colour key
            // "透明".
            getlang.Add("地址标签", "Adressetikett");
            getlang.Add("医药烟草", "Etikett für Medizin/Tabak");
            getlang.Add("母婴标签", "Etikett für Mutter und Kind");
            getlang.Add("双排线缆标签", "Doppelreihiges Kabeletikett");
            getlang.Add("通信线缆标签", "Kommunikationskabel-Etikett");
            getlang.Add("索引标签", "Indexetikett");
            getlang.Add("圆形标签", "Rundes Etikett");
            getlang.Add("透明标签", "Transparent");
            getlang.Add("花色标签", "Gemustertes Etikett");
            getlang.Add("间隙标签", "Spaltetikett");
            getlang.Add("标识牌", "Schild");
            getlang.Add("常规", "Standard");
            getlang.Add("高级", "Erweitert");
            getlang.Add("输出方法", "Ausgabemethode");
            // The "+" and the ASCII parentheses are part of this key, so the caller's spelling has
            // to include them exactly.
            getlang.Add("打印+剪切框(标签)", "Drucken + Schnittrahmen (Etikett)");
            getlang.Add("只打印", "Druck only");
            getlang.Add("只剪切框", "Nur Schnittrahmen");

            getlang.Add("切刀补偿", "Messeranpassung");

            getlang.Add("输出选项", "Ausgabeoptionen");
            getlang.Add("裁剪打印区域", "Druckbereich zuschneiden");
            getlang.Add("打印后覆膜", "Nach dem Drucken laminieren");
            getlang.Add("裁切后覆膜", "Nach dem Schneiden laminieren");

            getlang.Add("注：设置刀尖到半切刀轴线的距离", "Hinweis: Stellen Sie den Abstand von der Messerspitze zur Achse des Halbschneidemessers ein");

            getlang.Add("默认", "Standard");
            getlang.Add("逐页全切", "Seite für Seite schneiden");

            getlang.Add("开", "Ein");
            getlang.Add("关", "Aus");

            getlang.Add("半切深度", "Halbschnitttiefe");

            // Dialog button texts. "跳过" is separate from "跳转到" further down, which has a different
            // value.
            getlang.Add("提示", "Hinweis");
            getlang.Add("是", "Ja");
            getlang.Add("跳过", "Überspringen");
            getlang.Add("否", "Nein");

            // This key wraps its unit in full-width parentheses "（单位：mm）". The next two adjustment
            // keys use ASCII "(" with a full-width colon inside, so each must be looked up with
            // its own bracket style.
            getlang.Add("印位调整：（单位：mm）", "Druckpositionsanpassung (Einheit: mm)");
            // "本次调整量：0" includes the literal 0. The bare "本次调整量：" in the device-adjustment
            // messages is a separate key with its own value.
            getlang.Add("本次调整量：0", "Wert der aktuellen Anpassung: 0");
            getlang.Add("刻位调整：(单位：mm)", "Schneidpositionsanpassung (Einheit: mm)");
            getlang.Add("全切调整：(单位：mm)", "Vollschnitt-Anpassung (Einheit: mm)");

            getlang.Add("刻深调整：", "Anpassung der Schnitttiefe:");
            // These keys start with four ASCII spaces, and the values keep the same four spaces.
            // Indentation is therefore preserved when the value is displayed. The "△" character is
            // part of each key.
            getlang.Add("    △Z：打印边沿与面纸边沿之间的实际测量值。", "    △Z: Der tatsächlich gemessene Wert zwischen der Druckkante und der Kante des Obermaterials.");
            getlang.Add("    △Y：半切位置在打印内容的左侧时，输入正的两者之间的距离；反之输入负的。", "    △Y: Befindet sich die Halbschnittposition links vom Druckinhalt, geben Sie den positiven Abstand zwischen beiden ein; andernfalls einen negativen Wert.");
            getlang.Add("    △X：半切位置在打印内容的上方时，输入正的两者之间的距离；反之输入负的。", "    △X: Befindet sich die Halbschnittposition oberhalb des Druckinhalts, geben Sie den positiven Abstand zwischen beiden ein; andernfalls einen negativen Wert.");
            getlang.Add("    △W：右边沿到右侧打印边沿的距离，测量位置应选在面纸的中间处。", "    △W: Abstand von der rechten Kante bis zur rechten Druckkante; die Messposition sollte in der Mitte des Obermaterials gewählt werden.");
            getlang.Add("    △V：正值表示增加刻力，负值表示减小刻力", "    △V: Ein positiver Wert erhöht die Gravurkraft, ein negativer Wert verringert sie.");
            // The key uses curly Chinese quotation marks around the feature names, and the value
            // uses German „ and “ quotes. Only the key's characters affect lookup.
            getlang.Add("注：请使用左下角的“打印测试页”功能进行打印，或使用帮助菜单的“专用测试页”所加载的文件进行手动打印。", "Hinweis: Verwenden Sie zum Drucken die Funktion „Testseite drucken“ unten links oder drucken Sie die in „Spezielle Testseite“ im Hilfemenü geladene Datei manuell.");

            getlang.Add("打印测试页", "Testseite drucken");
            getlang.Add("右边沿", "Rechte Kante");
            getlang.Add("打印边沿", "Druckkante");
            getlang.Add("面纸边沿", "Papierkante");

            getlang.Add("选择文件", "Auswählen");

            getlang.Add("全部", "Alle");
            getlang.Add("范例", "Beispiel");
            // The example range "1,3,5-12" appears literally in both key and value, inside ASCII
            // parentheses with an ASCII colon.
            getlang.Add("(范例:1,3,5-12)", "(Beispiel: 1,3,5-12)");


            getlang.Add("自动换行", "Automatischer Umbruch");
            getlang.Add("竖排文本", "Vertikaler Text");
            getlang.Add("插入表格", "Tabelle einfügen");
            getlang.Add("上一步", "Zurück");
            getlang.Add("下一步", "Weiter");


            // Merge-field dialog texts. The two long instruction sentences below must be matched
            // as whole strings, full-width punctuation included.
            getlang.Add("粘贴字段", "Feld einfügen");
            getlang.Add("选择数据库字段", "Datenbankfeld auswählen");
            getlang.Add("同时作为文本添加字段名称", "Feldnamen auch als Text hinzufügen");

            getlang.Add("标签包含版面对象（文字/图像）。若要从数据库打印标签，将每个对象链接到数据库字段。", "Das Etikett enthält Layoutobjekte (Text/Bild). Um Etiketten aus der Datenbank zu drucken, verknüpfen Sie jedes Objekt mit einem Datenbankfeld.");

            getlang.Add("在合并字段表中，单击版面对象名称。在数据库字段列中，选择进行链接的字段。按确定完成。", "Klicken Sie in der Tabelle der Seriendruckfelder auf den Namen des Layoutobjekts. Wählen Sie in der Spalte „Datenbankfeld“ das zu verknüpfende Feld aus. Klicken Sie auf „OK“, um abzuschließen.");

            getlang.Add("合并字段", "Seriendruckfeld");
            getlang.Add("布局对象", "Layoutobjekt");
            getlang.Add("数据库字段", "Datenbankfeld");

            getlang.Add("新建模板目录", "Neuer Vorlagenkatalog");
            getlang.Add("目录名", "Katalogname");


            getlang.Add("插入对象", "Objekt einfügen");
            getlang.Add("文档","Dokumente");
            getlang.Add("提示：选中Excel的表格，会显示选中的部分","Hinweis: Wählen Sie die Excel-Tabelle aus, dann wird der ausgewählte Teil angezeigt.");

            // Database-connection dialog texts. "文件名", "用户名" and "密码" are labels only, and no
            // names or secrets are stored here.
            getlang.Add("打开数据库", "Datenbank öffnen");
            getlang.Add("选择要连接到的数据库", "Datenbank auswählen");
            getlang.Add("连接数据库文件", "Mit der Datenbankdatei verbinden");
            getlang.Add("文件名", "Dateiname");
            getlang.Add("浏览", "Durchsuchen");
            getlang.Add("标题行包含字段名称", "Die Kopfzeile enthält den Feldnamen");
            getlang.Add("转换分割线", "Durchgezogene Linie konvertieren");
            getlang.Add("连接到 MSDE/SQL服务器", "Mit MSDE/SQL-Server verbinden");
            getlang.Add("（需要SQL服务客户端许可证来连接到SQL服务器数据库。）", "Zum Verbinden mit der SQL-Server-Datenbank ist eine SQL-Service-Clientlizenz erforderlich.");
            getlang.Add("选择连接数据库的编辑模式", "Wählen Sie den Bearbeitungsmodus für die Verbindung zur Datenbank");
            getlang.Add("连接为只读", "Die Verbindung ist schreibgeschützt");
            getlang.Add("创建可以编辑的副本", "Eine bearbeitbare Kopie erstellen");
            getlang.Add("连接到原始文件以进行编辑", "Zum Bearbeiten mit der Originaldatei verbinden");
            getlang.Add("数据库名称", "Datenbankname");
            getlang.Add("获取", "Abrufen");
            getlang.Add("服务器名称", "Servername");
            getlang.Add("在布局文件中保存服务器名称", "Servernamen in der Layoutdatei speichern");
            getlang.Add("用户名", "Benutzername");
            getlang.Add("密码", "Passwort");
            // The "(w)" in the key is ASCII text and is part of the key.
            getlang.Add("使用集成到Windows中的安全功能(w)", "In Windows integrierte Sicherheitsfunktionen verwenden (w)");

            // Media-option names. "标牌" and "标识牌" both return "Schild", and "缠绕覆膜" shares "Umbruch"
            // with the start of "缠绕标签".
            getlang.Add("材料选项", "Medienoption");
            getlang.Add("孔", "Loch");
            getlang.Add("通用标签", "Allgemeines Etikett");
            getlang.Add("旗形标签", "Fahnenetikett");
            getlang.Add("缠绕覆膜", "Umbruch");
            getlang.Add("标牌", "Schild");
            getlang.Add("热缩管", "Schrumpfschlauch");
            getlang.Add("套管", "Rohr");
            getlang.Add("LCP8320贴纸", "LCP8320 Etikett");
            getlang.Add("LCP8150贴纸", "LCP8150 Etikett");
            getlang.Add("特价标签", "Rabattetikett");
            getlang.Add("商品标签", "Warenetikett");
            getlang.Add("珠宝标签", "Schmucketikett");
            getlang.Add("平面标签", "Flaches Etikett");
            getlang.Add("纯色标签", "Einfarbiges Etikett");
            getlang.Add("书签", "Lesezeichen");
            getlang.Add("自定义规格", "Defined Größe");
            getlang.Add("页边距", "Seite Rand");
            getlang.Add("左", "Links");
            getlang.Add("右", "Rechts");
            getlang.Add("上", "Nach oben");
            getlang.Add("下", "Nach unten");
            getlang.Add("方向", "Ausrichtung");
            getlang.Add("数量", "Anzahl");
            getlang.Add("间隙", "Abstand");
            getlang.Add("横向", "Horizontal");
            getlang.Add("纵向", "Vertikal");
            getlang.Add("水平", "Horizontal");
            getlang.Add("垂直", "Vertikal");
            getlang.Add("水平垂直", "Horizontal und vertikal");
            getlang.Add("垂直间距", "Vertikal Abstand");
            getlang.Add("垂直数量", "Vertikal qty");
            getlang.Add("水平间距", "Horizontal Abstand");
            getlang.Add("水平数量", "Horizontal qty");
            getlang.Add("拼接", "Verbindung");
            getlang.Add("孔样式", "Hole Stil");
            getlang.Add("无孔", "Keine");
            getlang.Add("单孔", "Einzelnes Loch");
            getlang.Add("双孔", "Doppelte Löcher");
            getlang.Add("四孔", "Vier Löcher");
            getlang.Add("孔宽", "Hole Breite");
            getlang.Add("孔高", "Lochhöhe");


            // "第1页（共3页）" contains fixed page numbers and full-width parentheses. Like the
            // fixed-length keys, it matches only that exact text and carries no placeholder.
            getlang.Add("最后一页", "Letzte Seite");
            getlang.Add("第1页（共3页）", "Seite 1(Gesamt 3 Seite)");

            getlang.Add("常用", "Allgemein");
            getlang.Add("机型", "Drucker Modell");
            getlang.Add("状态", "Status");
            getlang.Add("雕刻设置", "Engrave Einstellung");
            getlang.Add("份数", "Kopien");
            // The "小于" prefix in these keys becomes a full-width "＜" in the values, followed by
            // the literal limit.
            getlang.Add("小于1000", "＜ 1000");
            getlang.Add("小于10000", "＜ 10000");
            getlang.Add("逐份打印", "Einzeln drucken");
            getlang.Add("切割方式", "Schneidemodus");
            getlang.Add("间隔", "Abstand");
            getlang.Add("浓度", "Dichte");
            getlang.Add("水平偏移", "Horizontaler Versatz");
            getlang.Add("翻转", "Drehen");
            getlang.Add("无", "Keine");


            getlang.Add("正在加载", "Laden.....");
            getlang.Add("云端", "Cloud");
            getlang.Add("普通标签", "Standardetikett");
            getlang.Add("缠绕标签", "Umbruch Etikett");
            getlang.Add("标记卡", "Markierungskarte");
            getlang.Add("标记条", "Markierungsstreifen");
            getlang.Add("4mm标记条", "4-mm-Markierungsstreifen");
            getlang.Add("连接数据库", "Mit Datenbank verbinden");

            getlang.Add("打印机", "Drucker");

            // File-browser texts. "最近使用的文件" and "最近文件" both return "Zuletzt Dateien", the same
            // value as "最近的文件".
            getlang.Add("最近使用的文件", "Zuletzt Dateien");
            getlang.Add("我的电脑", "Mein Computer");
            getlang.Add("查找范围", "Suchbereich");
            getlang.Add("上层目录", "Übergeordnetes Verzeichnis");
            getlang.Add("返回", "Zurück");
            getlang.Add("修改日期", "Modified Datum");
            getlang.Add("大小", "Größe");
            getlang.Add("文件类型", "Typ");
            getlang.Add("移动到", "Verschieben to");
            getlang.Add("生成桌面快捷方式", "Desktopverknüpfung erstellen");
            getlang.Add("保存到云端", "Speichern to cloud");
            getlang.Add("保存模板", "Speichern Vorlage");
            getlang.Add("新建分类", "Neu Katalog");
            getlang.Add("模板名", "Vorlage Name");
            getlang.Add("打印机设置", "Drucker Einstellung");
            getlang.Add("材料设置", "Media Einstellung");
            getlang.Add("应用匹配打印机", "Match Drucker");
            getlang.Add("其他它印机", "Others Drucker");
            getlang.Add("保存当前选择", "Speichern Aktuell selection");
            getlang.Add("规格", "Größe");

            // Cell-size texts, along with the category and template deletion labels.
            getlang.Add("设置单元格宽度", "Einstellen Zelle Breite");
            getlang.Add("单元格宽度", "Zelle Breite");
            getlang.Add("设置单元格高度", "Zellhöhe festlegen");
            getlang.Add("单元格高度", "Zellhöhe");
            getlang.Add("删除分类", "Löschen");
            getlang.Add("更改分类", "Modified");
            getlang.Add("删除模板", "Vorlage löschen");

            getlang.Add("字间距", "Zeichen");
            getlang.Add("行间距", "Linie");
            getlang.Add("列间距", "Spalte");
            getlang.Add("文本方向", "Ausrichtung");
            getlang.Add("字形", "Schriftart");
            getlang.Add("效果", "Stil");
            getlang.Add("删除线", "Strickout");

            getlang.Add("标签类型", "Typ");
            getlang.Add("电缆周长", "Perimeter");
            getlang.Add("电缆直径", "Diameter");
            getlang.Add("样式一", "Style1");
            getlang.Add("样式二", "Style2");
            getlang.Add("数值", "Wert");
            getlang.Add("重复文本", "Wiederholen Text");
            getlang.Add("对折标签", "Flag Etikett");
            getlang.Add("面板标签", "Panel Etikett");
            getlang.Add("端口标签", "Port Etikett");
            getlang.Add("尺寸", "Größe");
            getlang.Add("高度", "Höhe");
            getlang.Add("保持横纵比例", "Seitenverhältnis beibehalten");

            // The single-character time-unit keys ("分", "时", "天", "周", "月", "年") each match only
            // that character. "天" and "日" are two keys that share the value "Tag".
            getlang.Add("日期", "Datum");
            getlang.Add("时间", "Zeit");
            getlang.Add("格式", "Stil");
            getlang.Add("分隔符", "Durchgezogene Linie");
            getlang.Add("分", "Minutes");
            getlang.Add("时", "Hour");
            getlang.Add("天", "Tag");
            getlang.Add("周", "Week");
            getlang.Add("月", "Month");
            getlang.Add("年", "Year");
            getlang.Add("使用系统时间", "Use system Zeit");
            getlang.Add("加减", "+/-");
            getlang.Add("单位", "Unit");

            getlang.Add("周长", "Perimeter");
            // The key uses full-width parentheses around "1-20mm". The value uses ASCII
            // parentheses, and this difference does not matter for lookup.
            getlang.Add("输入边框偏移量（1-20mm）", "Enter the frame offset (1-20mm)");  
            getlang.Add("偏移量", "Offset");
            getlang.Add("精细", "Fine");
            getlang.Add("简单", "Einfach");
            getlang.Add("剪裁", "Schneiden");
            getlang.Add("锯齿", "Jagged");
            getlang.Add("扇形", "Sector");
            getlang.Add("横幅", "Banner");
            getlang.Add("爆炸形", "Explosive");
            getlang.Add("星形", "Star");
            getlang.Add("心形", "Heart");


            getlang.Add("使透明", "Transparentize");
            // The key wraps the area name in curly Chinese quotes, while the value uses ASCII
            // single quotes.
            getlang.Add("在“预览”区的某个颜色", "A certain color in the 'Preview' area");            
            // "(无)" with ASCII parentheses is a separate key from "无". Both return "Keine".
            getlang.Add("(无)", "Keine");
            getlang.Add("灰度", "Grau");
            getlang.Add("单色", "Single Farbe");
            getlang.Add("反色", "Reverse Farbe");
            getlang.Add("褐色", "Brown");
            getlang.Add("水印", "Watermark");
            getlang.Add("底片", "Film");
            getlang.Add("详细资料", "Details");
            getlang.Add("亮度", "Brightness");
            getlang.Add("对比度", "Contrast");
            getlang.Add("重设", "Reset");

            getlang.Add("企业标识", "Corporate");
            getlang.Add("禁止标识", "Prohibited");
            getlang.Add("警示标识", "Warnung");

            getlang.Add("文本颜色", "Text Farbe");
            getlang.Add("前景色", "Foreground Farbe");
            getlang.Add("线条颜色", "Linie Farbe");
            getlang.Add("背景色", "Background Farbe");


            getlang.Add("图案", "Pattern");
            getlang.Add("纹理", "Texture");
            getlang.Add("起始值", "Start");
            getlang.Add("结束值", "Ende");
            getlang.Add("前缀", "Präfix");
            getlang.Add("后缀", "Suffix");
            // These tip keys use an ASCII colon after "提示", unlike "提示：最多输入20个字符", which uses a
            // full-width colon.
            getlang.Add("提示:结束值要大于起始值", "Tip: The end value must be greater than the start value");
            getlang.Add("提示:长度限制50个字符以内", "Tip: The length is limited to 50 characters or less");

            getlang.Add("标点符号", "Punctuation");
            getlang.Add("单位符号", "Unit");
            getlang.Add("数学符号", "Mathematics");
            getlang.Add("数字符号", "Nummer");
            getlang.Add("拼音符号", "Pinyin");
            getlang.Add("特殊符号", "Spezial");

            // "行数" and "列数" are separate keys from "行" and "列". The long key below mentions both
            // and is matched only as a whole sentence.
            getlang.Add("行数", "Reien");
            getlang.Add("列数", "Spalten");
            getlang.Add("当行数列数改变时保持表格尺寸不变", "Tabellengröße beibehalten, wenn sich die Anzahl der Reien und Spalten ändert");

            getlang.Add("安全标志", "Sicherheit");
            getlang.Add("包装储运图示标志", "Symbole für Verpackung, Lagerung und Transport");
            getlang.Add("常用邮政设备图形符号", "Postal equipment graphic symbols");
            getlang.Add("道路交通标志", "Straßen Verkehr");
            getlang.Add("公共信息标志用图形符号", "Graphical symbols for public information");
            getlang.Add("矿山安全标志", "Mine Sicherheit");
            getlang.Add("旅游饭店用公共信息图形符号", "Public information graphic symbols for tourist hotels");
            getlang.Add("电气电子", "Elektrisch und elektronisch");
            getlang.Add("标志", "Sign");
            getlang.Add("民用航空公共信息标志用图形符号", "Graphical symbols for civil aviation public information ");
            getlang.Add("铁路客运服务图形标志", "Railway Passenger Transport Service");
            getlang.Add("体育", "Sport");
            getlang.Add("通讯", "Communication");
            getlang.Add("标识", "Identification");


            getlang.Add("SUP文件", "SUP Datei");

            getlang.Add("设置字体颜色", "Einstellen Schriftart Farbe");
            getlang.Add("设置填充颜色", "Set the fill color");
            getlang.Add("设置边框颜色", "Set the border color");
            getlang.Add("设置背景颜色", "Einstellen background Farbe");

            getlang.Add("底纹", "Shading");
            getlang.Add("线条", "Linie");
            getlang.Add("版权所有 © 2007-2019 硕方科技（北京）有限公司。 保留所有权利", "Urheberrecht © 2007-2019 Vellevia Technology (Beijing) Co., Ltd. Alle Rechts reserved");
            getlang.Add("生成条码", "Create Barcode");
            getlang.Add("生成文本", "Create Text");

            // "未连接" and "断开" both return "Disconnect", so the displayed text cannot show which of
            // the two source states applied.
            getlang.Add("未连接","Disconnect");
            getlang.Add("连接", "Connected");
            getlang.Add("断开", "Disconnect");

            getlang.Add("转到第一条记录", "Go to the first record");
            getlang.Add("转到上一条记录", "Zum vorherigen Datensatz");
            getlang.Add("转到下一条记录", "Zum nächsten Datensatz");
            getlang.Add("转到最后一条记录", "Go to the last record");
            getlang.Add("设定或取消表格过滤", "Einstellen or Abbrechen Tabelle filtering");
            // The "(asc)" and "(desc)" suffixes are ASCII and are part of the keys.
            getlang.Add("排序(asc)", "Order(asc)");
            getlang.Add("排序(desc)", "Order(desc)");
            getlang.Add("数据绑定", "Data binding");
            getlang.Add("Word导入", "Word Importieren");
            getlang.Add("行号", "Reiennr.");
            getlang.Add("是否合并导入", "Import zusammenführen");

            getlang.Add("导入时内容包含标题", "Inhalt includes title");
            getlang.Add("跳转到", "Überspringen to");
            getlang.Add("每页显示", "Each Seite shows");
            getlang.Add("导入条码", "Importieren Barcode");
            getlang.Add("导入文本", "Importieren Text");

            getlang.Add("剪切图", "Clip arts");
            getlang.Add("普通文本", "General Text");
            getlang.Add("曲线", "Curve");
            getlang.Add("三角形", "Dreieck");
            getlang.Add("圆形", "Round");
            getlang.Add("收藏", "Favoriten");
            getlang.Add("深绿色", "Dark Grün");
            getlang.Add("深蓝色", "Dark Blau");
            getlang.Add("桔黄色", "Orange");
            getlang.Add("透明色", "Transparent");
            getlang.Add("收藏夹", "Favoriten");

            getlang.Add("硕方快捷打印", "Vellevia quick Druck");
            getlang.Add("硕方标识打印机", "Vellevia logo Drucker");
            getlang.Add("正在更新", "Wird aktualisiert");
            getlang.Add("色带信息", "Band information");
            // These unspaced keys duplicate the meaning of the spaced consumable labels near the
            // top ("总 长 度" and so on), but they are distinct strings, so both spellings are
            // stored.
            getlang.Add("总长度", "Gesamtlänge");
            getlang.Add("使用量", "Verbrauch");
            getlang.Add("发热温度", "Temperature");
            getlang.Add("贴纸信息", "Etikett information");
            getlang.Add("打印量", "Drucklänge");

            // Print-progress texts. "没有更多记录可供查询。" ends with the Chinese full stop, and its value
            // ends with that same full-width mark.
            getlang.Add("准备就绪", "Readiness");
            getlang.Add("暂停打印", "Pause printing");
            getlang.Add("总共页数", "Gesamt Seite");
            getlang.Add("已打印数量", "Printed qty");
            getlang.Add("终止打印", "Printing suspend");
            getlang.Add("没有更多记录可供查询。", "Nein more inforamtion。");

            getlang.Add("未能找到更多结果。", "Not found");
            getlang.Add("已存在条码，不可粘贴", "The barcode already exists. cannot be pasted");
            getlang.Add("警告", "Warnung");
            getlang.Add("已存在序号，不可粘贴", "The SEQ already exists. cannot be pasted");
            getlang.Add("请断开连接", "Bitte disconnect");
            getlang.Add("名称不能为空！", "The name can not be blank");
            getlang.Add("贴纸", "Etikett");
            getlang.Add("请选择删除的文件！", "Bitte wählen Sie die zu löschende Datei aus!");

            getlang.Add("暂只支持上传图片，Excel文件", "Derzeit wird nur das Hochladen von Bildern und Excel-Dateien unterstützt");
            getlang.Add("错误信息", "Error");
            getlang.Add("下载完成", "Download Abgeschlossen");

            getlang.Add("请选择要下载的文件", "Please select the file to download");
            getlang.Add("下载成功", "Download successful");
            getlang.Add("该类型文件暂不支持下载功能", "This file does not support the download ");
            
            
            getlang.Add("文件上传成功", "Hochladen successful");
            getlang.Add("文件上传失败", "Fail to Hochladen");
            getlang.Add("请输入正确手机号！", "Please enter the correct phone number!");
            getlang.Add("验证码获取失败！", "Failed to get the verification code!");
            getlang.Add("请重新输入验证码", "Please re-enter the verification code");
            getlang.Add("验证码不正确，请重新输入", "Incorrect. Bitte re-enter");
            getlang.Add("登陆失败，请稍后再试！", "Failed to Login, please try again later!");
            getlang.Add("请输入验证码", "Bitte enter verification code");
            getlang.Add("目录不能为空！", "The directory cannot be empty!");
            getlang.Add("错误", "Error");

            getlang.Add("长度不能为0", "Länge cannot be 0");
            getlang.Add("宽度不能为0", "Breite cannot be 0");
            getlang.Add("色带颜色与要求不符，是否使用当前颜色色带打印？", "Die Farbbandfarbe stimmt nicht überein. Aktuelle Farbbandfarbe zum Drucken verwenden?");
            getlang.Add("色带与标签不匹配，是否更换色带？", "The ribbon does not match the label, do you want to replace the ribbon?");
            getlang.Add("色带已用完，请更换新色带！", "Ende of Band,Bitte Ersetzen Neu Band");
            getlang.Add("标签已用完，请更换新标签！", "Ende of Etikett ,Bitte Ersetzen Neu Etikett");
            getlang.Add("查询打印机属性失败！请重启打印机后再试。", "Druckereigenschaften konnten nicht geprüft werden! Bitte starten Sie den Drucker neu und versuchen Sie es erneut.");

            // Several device-adjustment keys end with "设备返回值：0X", and their values end with "0X"
            // as well. Whatever text is placed after the value therefore follows the "0X"
            // directly.
            getlang.Add("获取印位数据失败", "Fehlgeschlagen to get Druck Position data");
            getlang.Add("印位数据(△Z)过大或过小！设备返回值：0X", "Die Druckpositionsdaten (△Z) sind zu groß oder zu klein! Rückgabewert des Druckers: 0X");
            getlang.Add("获取刻位数据(△Y)失败！", "Failed to get the engrave position data (△Y)!");
            getlang.Add("刻位数据(△Y)过大或过小！设备返回值：0X", "Engrave position data (△Y) is too large or too small! Printer return value: 0X");
            getlang.Add("获取刻位数据(△X)失败！", "Failed to get the engrave position data (△X)!");
            getlang.Add("刻位数据(△X)过大或过小！设备返回值：0X", "Engrave position data (△X) is too large or too small! Printer return value: 0X");
            getlang.Add("获取全切数据失败！", "Fehlgeschlagen to get full Schneiden data!");
            getlang.Add("全切数据(△W)过大或过小！设备返回值：0X", "Die Vollschnittdaten (△W) sind zu groß oder zu klein! Rückgabewert des Druckers: 0X");
            getlang.Add("获取刻深数据失败！", "Failed to get the engrave depth data!");
            getlang.Add("刻深数据(△V)过大或过小！设备返回值：0X", "The engrave depth data (△V) is too large or too small! Device return value: 0X");
            getlang.Add("设置打印机属性失败！请重启打印机后再试。", "Druckereigenschaften konnten nicht festgelegt werden! Bitte starten Sie den Drucker neu und versuchen Sie es erneut.");
            getlang.Add("输入的印位数据(△Z)过大！", "Die eingegebenen Druckpositionsdaten (△Z) sind zu groß!");
            getlang.Add("输入的印位数据(△Z)过小！", "Die eingegebenen Druckpositionsdaten (△Z) sind zu klein!");
            getlang.Add("系统忙，请稍后重试！", "The system is busy, please try again later!");
            getlang.Add("设置印位数据(△Z)失败！", "Die Druckpositionsdaten (△Z) konnten nicht festgelegt werden!");
            // "本次调整量：" without a number is its own key and is not related to "本次调整量：0" in
            // matching.
            getlang.Add("本次调整量：", "This Anpassung:");
            getlang.Add("设置刻位数据(△X)失败！", "Fehlgeschlagen to Einstellen engrave Position data (△X)!");
            getlang.Add("输入的刻位数据(△Y)过小！", "The entered engrave position data (△Y) is too small!");
            getlang.Add("输入的刻位数据(△Y)过大！", "The entered engrave position data (△Y) is too large!");
            getlang.Add("设置刻位数据(△Y)失败！", "Fehlgeschlagen to Einstellen engrave Position data (△Y)!");
            getlang.Add("输入的刻位数据(△X)过大！", "The entered engrave position data (△X) is too large!");
            getlang.Add("输入的刻位数据(△X)过小！", "The entered engrave position data (△X) is too small!");
            getlang.Add("输入的全切数据(△W)过大！", "Die eingegebenen Vollschnittdaten (△W) sind zu groß!");
            getlang.Add("输入的全切数据(△W)过小！", "Die eingegebenen Vollschnittdaten (△W) sind zu klein!");
            getlang.Add("设置全切数据(△W)失败！", "Fehlgeschlagen to Einstellen full Schneiden data (△W)!");
            getlang.Add("设置刻深数据(△V)失败！", "Fehlgeschlagen to Einstellen engrave depth data (△W)!");
            getlang.Add("打印测试页失败！请重启打印机后再试。", "Testseite konnte nicht gedruckt werden! Bitte starten Sie den Drucker neu und versuchen Sie es erneut.");
            getlang.Add("打印测试页失败！", "Fehlgeschlagen to Druck test Seite!");
            getlang.Add("打印测试页已开始，请耐心等待！", "The test page printing has started, please be patient!");
            // Key and value both keep {0}, so string.Format(value, ".abc") yields "Not supported
            // files with the extension .abc ", including the trailing space from the value.
            getlang.Add("不支持后缀名为{0}的文件", "Not supported files with the extension {0} ");
            getlang.Add("目录名不能为空！", "Directory Name cannot be Leer!");
            getlang.Add("目录已存在！", "The directory already exists!");
            getlang.Add("暂不支持此类文件！", "Not support this type of file currently");
            getlang.Add("获取图片失败！", "Failed to get the picture!");
            getlang.Add("用户名不能为空。", "User name can not be empty.");
            getlang.Add("当前选中机型不正确", "Falsches Druckermodell");
            getlang.Add("删除成功", "Erfolgreich gelöscht");
            getlang.Add("无法删除系统模板", "Systemvorlage kann nicht gelöscht werden");
            // "打印范围无效。" here and "打印范围无效" without the full stop in the print-confirmation group
            // are both stored, with the same value.
            getlang.Add("打印范围无效。", "Invalid range");
            getlang.Add("请输入正确打印范围。", "Please enter the correct range.");
            getlang.Add("没有可以打印的内容", "Kein Inhalt");
            getlang.Add("请选择需要打印内容", "Bitte wählen Sie den zu druckenden Inhalt aus");
            getlang.Add("范围字符串'{0}'格式不正确", "The format of the range string'{0}' is incorrect");
            getlang.Add("获取打印机属性失败！请重启打印机并刷新后重试", "Druckereigenschaften konnten nicht abgerufen werden! Bitte starten Sie den Drucker neu, aktualisieren Sie und versuchen Sie es erneut.");
            getlang.Add("该名称已存在，不可重复创建！", "Der Name existiert bereits und kann nicht erneut erstellt werden!");
            getlang.Add("该标签为系统标签", "This label is a system label");
            getlang.Add("该分类下所有模板都将删除，是否确认删除？", "Alle Vorlagen in dieser Kategorie werden gelöscht. Sind Sie sicher?");
            getlang.Add("请先选择分类", "Bitte Auswählen a category first");
            getlang.Add("该分类名称已存在，不可重复创建", "Der Kategoriename existiert bereits und kann nicht erneut erstellt werden");
            getlang.Add("请选择模板分类", "Bitte Auswählen Vorlage ");
            getlang.Add("请输入模板名称", "Please enter the template name");
            getlang.Add("模板已存在，是否覆盖？", "The template already exists, do you want to overwrite it?");
            // The "\n" in these values is a C# escape, so the returned string contains a real line
            // break after the first sentence.
            getlang.Add("删除模板后无法恢复，是否确认删除？", " It cannot be restored after deleting the template.\n Are you sure?");
            getlang.Add("请先创建新的分类", "Bitte create a Neu category first");
            getlang.Add("目录中包含同名模板，是否覆盖？", "Same Name Vorlage exists. Do you want to overwrite it?");
            getlang.Add("删除分类后无法恢复，是否确认删除？", "It cannot be restored after deleting the catalogue.\n Are you sure?");
            getlang.Add("该分类名称已存在，不可重复创建！", "Der Kategoriename existiert bereits und kann nicht erneut erstellt werden!");
            getlang.Add("已经存在序号条码，请不要重复添加。", "Der Barcode existiert bereits. Bitte fügen Sie ihn nicht erneut hinzu.");


            getlang.Add("已存在数据库对象，不可添加序号。", "Es existiert bereits ein Datenbankobjekt. SEQ kann nicht hinzugefügt werden.");
            getlang.Add("输入错误！", "Error");
            getlang.Add("已存在序号不可添加条码", "SEQ existiert bereits. Barcode kann nicht hinzugefügt werden.");
            getlang.Add("已存在数据库对象，不可添加条码", "Es existiert bereits ein Datenbankobjekt. Barcode kann nicht hinzugefügt werden.");
            getlang.Add("输入长度必须是偶数", "Even Nummer only");
            getlang.Add("输入长度不正确", "Incorrect Länge input");
            getlang.Add("该条码暂不支持中文", "Not support chinese");
            getlang.Add("条码内容不能为空", "Barcode Inhalt cannot be Leer");
            getlang.Add("数据中存在不符合条码协议数据", "Incorrect data");
            // The "≤" in the value is a single non-ASCII character, and the 200 appears literally
            // in both key and value.
            getlang.Add("输入范围不得超过200", "Range≤200");
            getlang.Add("已经存在条码，请不要重复添加。", "Der Barcode existiert bereits. Bitte fügen Sie ihn nicht erneut hinzu.");
            getlang.Add("超出当前机型打印份数", "Error");
            getlang.Add("已存在条码，不可添加序号", "Barcode existiert bereits. SEQ kann nicht hinzugefügt werden.");
            getlang.Add("已存在数据库对象，不可添加序号", "Es existiert bereits ein Datenbankobjekt. SEQ kann nicht hinzugefügt werden.");
            getlang.Add("已经存在序号，请不要重复添加。", "SEQ existiert bereits. Bitte fügen Sie es nicht erneut hinzu.");
            getlang.Add("文件大小不能超过10M", "Cannot exceed 10M");
            getlang.Add("无法打开帮助文件！指定的文件不存在！", "Die Hilfedatei kann nicht geöffnet werden! Die angegebene Datei existiert nicht!");
            getlang.Add("页面已修改，是否保存？", "Die Seite wurde geändert. Änderungen speichern?");

            getlang.Add("立即登录云端?", "Log in to the cloud now?");
            getlang.Add("确认登录", "OK");

            getlang.Add("无导出内容!", "Nein Importieren Inhalt!");
            getlang.Add("是否启用多色打印？", "Weather to Start multi-Farbe printing ");
            getlang.Add("打印范围无效", "Invalid range");
            getlang.Add("没有可以打印的内容.", "Nein Inhalt.");
            getlang.Add("是否更换色带？", "Do you want to replace the ribbon?");
            getlang.Add("部分内容超出打印区域，是否继续？", "Exceeds the printing area, do you want to continue?");
            // The value keeps both {0} and {1} in the same order as the key, so
            // string.Format(value, "A", "B") yields "The printer not match(need to connect A,
            // currently connected B)".
            getlang.Add("当前连接的打印机不是预设的打印机（需要连接{0}，当前连接{1}）", "The printer not match(need to connect {0}, currently connected {1})");
            getlang.Add("已完成对文档的搜索", "The search for the document has been completed");
            getlang.Add("删除标签页无法恢复，确定要删除吗", "It cannot be restored after deleting it.\n Are you sure?");
            getlang.Add("保存失败", "Fail to Speichern");
            getlang.Add("保存成功", "Saved successfully");
            getlang.Add("打开失败", "Fail to Öffnen it");
            getlang.Add("请选择需要收藏的对象", "Please select the object to be favorited");
            getlang.Add("请先选择段", "Please select the paragraph first");
            getlang.Add("已存在条码、序号对象，不可重复使用", "Barcode- und SEQ-Objekte existieren bereits und können nicht erneut verwendet werden");
            getlang.Add("对象已存在，无需重复添加！", "Das Objekt existiert bereits. Es muss nicht erneut hinzugefügt werden!");
            getlang.Add("确定要删除吗", "Möchten Sie es wirklich löschen?");
            getlang.Add("请输入打印内容", "Bitte geben Sie den Druckinhalt ein");
            getlang.Add("当前已经是第一页", "The first page");
            getlang.Add("当前已经是最后一页", "The last page");
            getlang.Add("页码超出范围", "Außerhalb des Bereichs");
            getlang.Add("该文件暂不支持下载", "This file does not support download");
            getlang.Add("无可用设备", "Nein Drucker");
            getlang.Add("请选择需要添加的对象", "Please select the object to be added");
            getlang.Add("该对象不能进行复制！", "Cannot Kopieren");
            getlang.Add("热键注册失败", "Hotkey regist");
            getlang.Add("读耗材信息失败，稍后再试", "Read consumable failure, try again later");
            getlang.Add("读色带信息失败，稍后再试", "Read ribbon failure, try again later");
            getlang.Add("读贴纸信息失败，稍后再试", "Read label failure, try again later");
            getlang.Add("读整机耗材用量", "Read the consumption of the machine");
            getlang.Add("清洁辊需要清洁,是否立即清洁？", "The cleaning roller needs to be cleaned. Do you want to clean it immediately?");
            // Both key and value contain {0}, so a name passed to string.Format appears in place
            // of the braces in the returned text.
            getlang.Add("请更换 {0} 色带！", "Bitte replace{0}ribbon");
            getlang.Add("未能发现软件,是否下载安装包？", "Cannot find the software, do you want to download the installation package?");
            getlang.Add("当前已是最新版本", "Nein update Version");
            getlang.Add("检测到新版本是否需要更新？", "Found Neu Version,Does it need to be updated?");
            getlang.Add("版本检测", "Version check");
            getlang.Add("版本检测时出现错误", "Error");
            getlang.Add("更新失败", "Fail to update");
            getlang.Add("更新完成", "Update Abgeschlossen");
            // The key ends in the full-width "！", and its value ends in an ASCII "!".
            getlang.Add("请检查打印机电源是否开启，连线是否正确连接！", "Bitte prüfen Sie, ob der Drucker eingeschaltet ist und ob die Kabelverbindung korrekt ist!");

            // Multi-row and print-mode settings. "热转印" and "热敏" are distinct keys even though
            // their values share a prefix.
            getlang.Add("多排设置", "Multiple Linie Einstellung");
            getlang.Add("水平间隙", "Horizontal spacing");
            getlang.Add("每排相同", "Each is the same");
            getlang.Add("单排数量", "Menge of Linie");
            getlang.Add("速度", "Speed");
            getlang.Add("打印模式", "Druck mode");
            getlang.Add("热转印", "Thermo Transfer");
            getlang.Add("热敏", "Thermo");
            getlang.Add("纸张类型", "PaperType");
            getlang.Add("黑标高度", "Schwarz High");
            getlang.Add("黑标长度", "Schwarz Länge");
            getlang.Add("模切间隙", "Gap");
            getlang.Add("竖向翻转180°", "Vertikal flip 180°");
            getlang.Add("横向翻转180°", "Flip 180° horizontally");
            getlang.Add("设置背景", "Einstellen background");
            getlang.Add("列数设置", "Einstellen Spalte");
            getlang.Add("更新日志", "Update log");
            getlang.Add("最近文件", "Zuletzt Dateien");
            getlang.Add("新建DIY", "Neu DIY");
            getlang.Add("标牌-单孔", "Tag-Single hole");
            getlang.Add("标牌-多孔", "Tag-Multiple holes");
            getlang.Add("标牌-无孔", "Tag-Nein holes");
            getlang.Add("灰度模式", "GrayscaleMode");
            getlang.Add("线缆标签-双排F型", "Kabeletikett - Doppelreihen-F-Typ");
            getlang.Add("线缆标签-T型", "Cable Tag-T Type");
            getlang.Add("02F线缆标签", "02F Cable");
            getlang.Add("03F线缆标签", "03F Cable");
            getlang.Add("T型线缆标签", "Cable Tag-T Type");
            getlang.Add("T型珠宝标签", "Jewelry Tag-T Type");
            getlang.Add("线缆标签-F型", "Cable Tag-F Type");
            getlang.Add("列设置", "Spalte Einstellungen");
            getlang.Add("列间隔", "Spalte spacing");
            // These margin and size keys use an ASCII colon and {0} before "mm".
            // string.Format("Breite:{0}mm", 12.5) uses the current culture for the number, giving
            // "Breite:12,5mm" under a German culture and "Breite:12.5mm" under the invariant
            // culture.
            getlang.Add("宽度:{0}mm", "Breite:{0}mm");
            getlang.Add("上边距:{0}mm", "Top margin：{0}mm");
            getlang.Add("左边距:{0}mm", "Links margin：{0}mm");
            getlang.Add("右边距:{0}mm", "Rechts margin：{0}mm");
            getlang.Add("高度:{0}mm", "Höhe:{0}mm");
            getlang.Add("下边距:{0}mm", "Bottom margin：{0}mm");
            getlang.Add("导入TXT", "Importieren TXT");
            // Printer status texts. "电量低请充电" here has no comma, unlike "电量低,请充电" near the top.
            getlang.Add("适配器电压过高", "Adapter voltage too high");
            getlang.Add("打印头未锁紧", "Druckkopf ist nicht verriegelt");
            getlang.Add("电量低请充电", "Niedrig Batterie.Bitte charge");
            getlang.Add("请安装标签", "Bitte install Etikett");
            getlang.Add("标签未识别请更换", "Unidentified Etikett");
            getlang.Add("标签已用完请更换", "Etikett used Nach oben. Bitte Ersetzen");
            getlang.Add("请安装色带", "Please install the ribbon");
            getlang.Add("色带未识别请更换", "Unidentified Band");
            getlang.Add("色带已用完请更换", "Band used Nach oben. Bitte Ersetzen");
            getlang.Add("切刀未复位", "The cutter is not reset");
            getlang.Add("标签未安装到位", "Label is not in place");
            getlang.Add("操作不当,打印终止", "Operation error, printing terminated");
            getlang.Add("机器温度过高影响打印效果", "High temperature will affect the printing effect");
            getlang.Add("出纸异常", "Papier output Error");
            getlang.Add("耗材异常", "Etikett abnormality");
            getlang.Add("本机字效", "Local Zeichen Effekt");
            getlang.Add("白条补偿", "Weiß compensation");    
            getlang.Add("多行文字", "Multiline Text");
            getlang.Add("自定义耗材", "Custom consumables");
            // The "5mm" in this key is literal text. A different margin value in the caller's
            // sentence would not match.
            getlang.Add("左边距小于5mm时，前方留白有虚线隔离", "Wenn der linke Rand kleiner als 5 mm ist, fügen Sie im vorderen Leerbereich eine gestrichelte Trennlinie hinzu");
            getlang.Add("阵列", "Array");
            getlang.Add("清除背景", "Clear background");
            getlang.Add("设置阵列", "Einstellen Nach oben Array");
            // A long key with "USB" surrounded by ASCII spaces. The spaces are part of the key.
            getlang.Add("请检查 USB 线是否支持数据传输功能，部分仅充电线无法正常使用。", "Please check if the USB cable supports data transfer function, as the charging cable alone cannot be used properly.");
            getlang.Add("序号预览", "Nummer Vorschau");
            getlang.Add("应用重复份数到后续页", "Apply Wiederholen to subsequent Seite");
            getlang.Add("低温标签", "Niedrig temperature Etikett");
            getlang.Add("液氮标签", "Liquid nitrogen Etikett");
            getlang.Add("点分隔线", "Dotted separation Linie");
            getlang.Add("虚线分隔线", "Dotted dividing Linie");
            getlang.Add("方点", "Square Point");
            getlang.Add("圆点", "Dot");
            getlang.Add("双圆点", "Double dot");
            getlang.Add("顶部对齐", "Oben");
            getlang.Add("熨烫标签", "Ironing Etikett");
            getlang.Add("防伪标签", "anti-counterfeiting Etikett");
            getlang.Add("丝带标签", "Band tag");
            getlang.Add("夜光标签", "Luminous Etikett");
            getlang.Add("安全标志（2025最新版）", "Sicherheitszeichen (2025 neueste Ausgabe)");
            getlang.Add("安全标志（2008旧版）", "Sicherheitszeichen (alte Version 2008)");
            // The last entries before the return. Any entry added after this line must use a key
            // that does not already appear in this method, or the Add throws and the fill stops
            // there.
            getlang.Add("符号体系特殊选项", "Spezielle Optionen für das Symbolsystem");
            getlang.Add("显示起始/终止字符", "Start-/Endzeichen anzeigen");

            // The return value is the getlang object itself, not a copy. Entries added or removed
            // through the returned reference change the shared static table and stay in place
            // until the next Clear.
            return getlang;
        }
    }
}
