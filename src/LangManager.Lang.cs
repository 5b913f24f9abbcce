/*
 * Loads one language's texts from the tables in this file into Lang[type], and one language's bot
 * names into AIName[type]. LangCreate must run first, because it makes a new Lang array and the
 * slot that LangItemCreate then fills with item names. Each table line is split on the bar, and
 * the field after the key is chosen by the language number, from 0 to 5. getAINAME draws from the
 * slot of the current LangType, so AINAME must have been called with that number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LangManager {

	// One line a key: the key, then its text in English, Korean, Japanese, Thai, Indonesian and German.
	const string Texts = @"1min|1 minute left!|1분 남았습니다!|残り1分！|เหลืออีก 1 นาที!|Sisa 1 menit!|Noch 1 Minute!
1mininfo|Last minute: hold out until the time runs out!|마지막 1분! 끝까지 버티세요!|ラスト1分！最後まで逃げ切ろう！|นาทีสุดท้าย! อดทนไว้จนหมดเวลา!|Menit terakhir! Bertahanlah sampai waktu habis!|Letzte Minute! Halte durch, bis die Zeit um ist!
2min|2 minutes left!|2분 남았습니다!|残り2分！|เหลืออีก 2 นาที!|Sisa 2 menit!|Noch 2 Minuten!
Server|Server|서버|サーバー|เซิร์ฟเวอร์|Server|Server
air|Airport|공항|空港|สนามบิน|Bandara|Flughafen
camp|Campsite|캠핑장|キャンプ場|แคมป์|Perkemahan|Zeltplatz
castle|Castle|성|城|ปราสาท|Kastil|Burg
charsel|Choose a character first.|캐릭터를 먼저 선택하세요.|先にキャラクターを選んでください。|กรุณาเลือกตัวละครก่อน|Pilih karakter terlebih dahulu.|Wähle zuerst eine Figur.
cons|Construction Site|공사장|工事現場|ไซต์ก่อสร้าง|Lokasi Konstruksi|Baustelle
demol|Demolition Site|철거현장|解体現場|ไซต์รื้อถอน|Lokasi Pembongkaran|Abrissgelände
dungeon|Dungeon|던전|ダンジョン|ดันเจี้ยน|Ruang Bawah Tanah|Verlies
end1|The seekers are all gone. Hiders win!|술래가 모두 나갔습니다. 숨는 팀 승리!|鬼が全員いなくなりました。隠れるチームの勝ち！|ฝ่ายไล่จับหายไปหมดแล้ว ทีมซ่อนชนะ!|Semua pencari pergi. Tim sembunyi menang!|Alle Sucher sind weg. Die Versteckten gewinnen!
end2|All hiders are found. Seekers win!|모두 찾았습니다. 술래 승리!|全員見つかりました。鬼の勝ち！|หาเจอครบทุกคนแล้ว ฝ่ายไล่จับชนะ!|Semua ditemukan. Pencari menang!|Alle gefunden. Die Sucher gewinnen!
end3|Time is up. Hiders win!|시간 종료. 숨는 팀 승리!|時間切れ。隠れるチームの勝ち！|หมดเวลา ทีมซ่อนชนะ!|Waktu habis. Tim sembunyi menang!|Die Zeit ist um. Die Versteckten gewinnen!
end4|The round was stopped.|게임이 중단되었습니다.|ゲームが中断されました。|รอบนี้ถูกยกเลิก|Ronde dihentikan.|Die Runde wurde abgebrochen.
exit|Press again to quit.|한 번 더 누르면 종료됩니다.|もう一度押すと終了します。|กดอีกครั้งเพื่อออกจากเกม|Tekan sekali lagi untuk keluar.|Zum Beenden erneut drücken.
found| found a hint! |님이 힌트를 찾았습니다! |さんがヒントを見つけました！| พบคำใบ้! | menemukan petunjuk! | hat einen Hinweis gefunden! 
heal|HP recovered!|체력 회복!|体力回復！|ฟื้นฟูพลังชีวิต!|HP pulih!|Leben aufgefüllt!
hideinfo|Turn into an object and hide until the time runs out!|물건으로 변신해서 시간이 끝날 때까지 숨으세요!|物に化けて、時間切れまで隠れよう！|แปลงร่างเป็นสิ่งของแล้วซ่อนตัวจนหมดเวลา!|Menyamarlah jadi benda dan sembunyi sampai waktu habis!|Verwandle dich in einen Gegenstand und versteck dich, bis die Zeit um ist!
hideteam|You are a hider!|당신은 숨는 팀입니다!|あなたは隠れるチームです！|คุณอยู่ทีมซ่อน!|Kamu tim sembunyi!|Du versteckst dich!
hint|Hint: [|힌트: [|ヒント：[|คำใบ้: [|Petunjuk: [|Hinweis: [
hintget|] is known to the seekers.|]이(가) 술래에게 알려졌습니다.|]が鬼に知られました。|] ถูกเปิดเผยให้ฝ่ายไล่จับรู้|] diketahui oleh pencari.|] ist den Suchern bekannt.
house|House|주택|家|บ้าน|Rumah|Haus
joingame| joined the game.|님이 게임에 참가했습니다.|さんがゲームに参加しました。| เข้าร่วมเกมแล้ว| bergabung ke permainan.| ist dem Spiel beigetreten.
joy1|Joystick 1|조이스틱 1|ジョイスティック1|จอยสติ๊ก 1|Joystick 1|Joystick 1
joy2|Joystick 2|조이스틱 2|ジョイスティック2|จอยสติ๊ก 2|Joystick 2|Joystick 2
joy3|Joystick 3|조이스틱 3|ジョイスティック3|จอยสติ๊ก 3|Joystick 3|Joystick 3
joy4|Joystick 4|조이스틱 4|ジョイスティック4|จอยสติ๊ก 4|Joystick 4|Joystick 4
limitobject|Objects left: |남은 물건: |残りの物: |สิ่งของที่เหลือ: |Sisa benda: |Übrige Gegenstände: 
mexit|You left the round. (-50 gold)|게임에서 나갔습니다. (-50 골드)|ゲームから退出しました。(-50ゴールド)|ออกจากเกมแล้ว (-50 ทอง)|Kamu keluar dari permainan. (-50 emas)|Du hast die Runde verlassen. (-50 Gold)
mexitn|Press again to leave the round. It costs 50 gold.|한 번 더 누르면 게임에서 나갑니다. 50 골드가 차감됩니다.|もう一度押すとゲームから退出します。50ゴールドかかります。|กดอีกครั้งเพื่อออกจากรอบ เสีย 50 ทอง|Tekan sekali lagi untuk keluar. Biayanya 50 emas.|Erneut drücken, um die Runde zu verlassen. Kostet 50 Gold.
needcoin|Not enough gold.|골드가 부족합니다.|ゴールドが足りません。|ทองไม่พอ|Emas tidak cukup.|Nicht genug Gold.
object|Objects|물건|オブジェクト|สิ่งของ|Benda|Gegenstände
office|Office|사무실|オフィス|สำนักงาน|Kantor|Büro
opserve|A round is on. You will play in the next one.|게임이 진행 중입니다. 다음 판부터 참가합니다.|ゲーム進行中です。次のラウンドから参加します。|เกมกำลังดำเนินอยู่ คุณจะได้เล่นรอบถัดไป|Ronde sedang berjalan. Kamu ikut di ronde berikutnya.|Eine Runde läuft. Du spielst in der nächsten mit.
public|Public|공개|公開|สาธารณะ|Publik|Öffentlich
punch|Punch objects to find the hiders!|물건을 때려서 숨은 사람을 찾으세요!|物を叩いて隠れた人を探そう！|ต่อยสิ่งของเพื่อหาคนที่ซ่อนอยู่!|Pukul benda untuk menemukan yang bersembunyi!|Schlag auf Gegenstände, um die Versteckten zu finden!
rev|Revived! Hide again!|부활했습니다! 다시 숨으세요!|復活しました！もう一度隠れよう！|ฟื้นคืนชีพแล้ว! ไปซ่อนอีกครั้ง!|Hidup kembali! Sembunyi lagi!|Wiederbelebt! Versteck dich wieder!
room| Room| 방|ルーム| ห้อง| Ruang| Raum
school|School|학교|学校|โรงเรียน|Sekolah|Schule
sewer|Sewer|하수도|下水道|ท่อระบายน้ำ|Selokan|Kanalisation
shop|Shop|상점|ショップ|ร้านค้า|Toko|Laden
single|Single Play|싱글 플레이|シングルプレイ|เล่นคนเดียว|Main Sendiri|Einzelspiel
street|Street|거리|街|ถนน|Jalan|Straße
taggerinfo|Find the hiders disguised as objects before the time runs out!|시간 안에 물건으로 변신한 사람들을 찾으세요!|時間内に物に化けた人を見つけよう！|หาคนที่แปลงร่างเป็นสิ่งของให้เจอก่อนหมดเวลา!|Temukan yang menyamar jadi benda sebelum waktu habis!|Finde die als Gegenstände Verkleideten, bevor die Zeit um ist!
taggerteam|You are a seeker!|당신은 술래입니다!|あなたは鬼です！|คุณเป็นฝ่ายไล่จับ!|Kamu pencari!|Du bist Sucher!
village|Village|마을|村|หมู่บ้าน|Desa|Dorf";

	// The objects a hider turns into: item number plus map type times 100, 12 a map in ItemTrigger's map order.
	const string Items = @"1|Desk|책상|机|โต๊ะทำงาน|Meja|Schreibtisch
2|Office Chair|사무용 의자|オフィスチェア|เก้าอี้สำนักงาน|Kursi Kantor|Bürostuhl
3|Computer|컴퓨터|パソコン|คอมพิวเตอร์|Komputer|Computer
4|Copier|복사기|コピー機|เครื่องถ่ายเอกสาร|Mesin Fotokopi|Kopierer
5|Water Cooler|정수기|ウォーターサーバー|ตู้กดน้ำ|Dispenser Air|Wasserspender
6|File Cabinet|서류함|書類棚|ตู้เอกสาร|Lemari Arsip|Aktenschrank
7|Potted Plant|화분|鉢植え|กระถางต้นไม้|Pot Tanaman|Topfpflanze
8|Printer|프린터|プリンター|เครื่องพิมพ์|Printer|Drucker
9|Whiteboard|화이트보드|ホワイトボード|ไวท์บอร์ด|Papan Tulis|Whiteboard
10|Trash Can|휴지통|ゴミ箱|ถังขยะ|Tempat Sampah|Mülleimer
11|Sofa|소파|ソファ|โซฟา|Sofa|Sofa
12|Coffee Machine|커피머신|コーヒーマシン|เครื่องชงกาแฟ|Mesin Kopi|Kaffeemaschine
101|Bed|침대|ベッド|เตียง|Kasur|Bett
102|Refrigerator|냉장고|冷蔵庫|ตู้เย็น|Kulkas|Kühlschrank
103|Television|텔레비전|テレビ|โทรทัศน์|Televisi|Fernseher
104|Washing Machine|세탁기|洗濯機|เครื่องซักผ้า|Mesin Cuci|Waschmaschine
105|Bookshelf|책장|本棚|ชั้นหนังสือ|Rak Buku|Bücherregal
106|Dining Table|식탁|食卓|โต๊ะกินข้าว|Meja Makan|Esstisch
107|Toilet|변기|トイレ|ชักโครก|Kloset|Toilette
108|Bathtub|욕조|浴槽|อ่างอาบน้ำ|Bak Mandi|Badewanne
109|Wardrobe|옷장|タンス|ตู้เสื้อผ้า|Lemari Pakaian|Kleiderschrank
110|Piano|피아노|ピアノ|เปียโน|Piano|Klavier
111|Lamp|스탠드|スタンド|โคมไฟ|Lampu|Lampe
112|Microwave|전자레인지|電子レンジ|ไมโครเวฟ|Microwave|Mikrowelle
201|Tent|텐트|テント|เต็นท์|Tenda|Zelt
202|Campfire|모닥불|たき火|กองไฟ|Api Unggun|Lagerfeuer
203|Cooler Box|아이스박스|クーラーボックス|กล่องเก็บความเย็น|Kotak Pendingin|Kühlbox
204|Camping Chair|캠핑 의자|キャンプチェア|เก้าอี้แคมป์|Kursi Kemah|Campingstuhl
205|Log|통나무|丸太|ขอนไม้|Batang Kayu|Baumstamm
206|Lantern|랜턴|ランタン|ตะเกียง|Lentera|Laterne
207|Backpack|배낭|リュック|เป้|Ransel|Rucksack
208|Barbecue Grill|바비큐 그릴|バーベキューグリル|เตาบาร์บีคิว|Panggangan|Grill
209|Canoe|카누|カヌー|เรือแคนู|Kano|Kanu
210|Tree Stump|나무 그루터기|切り株|ตอไม้|Tunggul Pohon|Baumstumpf
211|Sleeping Bag|침낭|寝袋|ถุงนอน|Kantong Tidur|Schlafsack
212|Bicycle|자전거|自転車|จักรยาน|Sepeda|Fahrrad
301|Shelf|진열대|陳列棚|ชั้นวางสินค้า|Rak|Regal
302|Cash Register|계산대|レジ|เครื่องคิดเงิน|Mesin Kasir|Kasse
303|Shopping Cart|쇼핑카트|ショッピングカート|รถเข็นช้อปปิ้ง|Troli Belanja|Einkaufswagen
304|Vending Machine|자판기|自動販売機|ตู้กดสินค้า|Mesin Penjual|Verkaufsautomat
305|Freezer|냉동고|冷凍庫|ตู้แช่แข็ง|Freezer|Gefriertruhe
306|Cardboard Box|종이상자|段ボール箱|กล่องกระดาษ|Kardus|Pappkarton
307|Mannequin|마네킹|マネキン|หุ่นโชว์|Manekin|Schaufensterpuppe
308|Basket|바구니|かご|ตะกร้า|Keranjang|Korb
309|Fruit Stand|과일 가판대|果物台|แผงผลไม้|Lapak Buah|Obststand
310|Scale|저울|はかり|ตาชั่ง|Timbangan|Waage
311|Bench|벤치|ベンチ|ม้านั่ง|Bangku|Bank
312|Signboard|간판|看板|ป้าย|Papan Nama|Schild
401|Concrete Block|콘크리트 블록|コンクリートブロック|ก้อนคอนกรีต|Balok Beton|Betonblock
402|Oil Drum|드럼통|ドラム缶|ถังน้ำมัน|Drum Minyak|Ölfass
403|Brick Pile|벽돌 더미|レンガの山|กองอิฐ|Tumpukan Bata|Ziegelhaufen
404|Broken Wall|부서진 벽|壊れた壁|กำแพงพัง|Tembok Runtuh|Kaputte Mauer
405|Wheelbarrow|외바퀴 손수레|一輪車|รถเข็นปูน|Gerobak Dorong|Schubkarre
406|Traffic Cone|라바콘|カラーコーン|กรวยจราจร|Kerucut Lalu Lintas|Leitkegel
407|Pipe|파이프|パイプ|ท่อ|Pipa|Rohr
408|Tire|타이어|タイヤ|ยางรถ|Ban|Reifen
409|Wooden Pallet|나무 팔레트|木製パレット|พาเลทไม้|Palet Kayu|Holzpalette
410|Excavator|굴착기|ショベルカー|รถขุด|Ekskavator|Bagger
411|Dumpster|대형 쓰레기통|大型ゴミ箱|ถังขยะใหญ่|Bak Sampah Besar|Container
412|Sandbag|모래주머니|土のう|กระสอบทราย|Karung Pasir|Sandsack
501|Well|우물|井戸|บ่อน้ำ|Sumur|Brunnen
502|Haystack|건초더미|干し草の山|กองฟาง|Tumpukan Jerami|Heuhaufen
503|Wooden Cart|나무 수레|木の荷車|เกวียนไม้|Gerobak Kayu|Holzkarren
504|Fence|울타리|柵|รั้ว|Pagar|Zaun
505|Mailbox|우편함|郵便受け|ตู้จดหมาย|Kotak Surat|Briefkasten
506|Barrel|나무통|樽|ถังไม้|Tong|Fass
507|Scarecrow|허수아비|かかし|หุ่นไล่กา|Orang-orangan Sawah|Vogelscheuche
508|Doghouse|개집|犬小屋|บ้านหมา|Rumah Anjing|Hundehütte
509|Water Tank|물탱크|貯水タンク|แท็งก์น้ำ|Tangki Air|Wassertank
510|Chicken Coop|닭장|鶏小屋|เล้าไก่|Kandang Ayam|Hühnerstall
511|Stone Lantern|석등|石灯籠|โคมหิน|Lentera Batu|Steinlaterne
512|Wood Pile|장작더미|薪の山|กองฟืน|Tumpukan Kayu|Holzstapel
601|Treasure Chest|보물상자|宝箱|หีบสมบัติ|Peti Harta|Schatztruhe
602|Torch|횃불|たいまつ|คบเพลิง|Obor|Fackel
603|Skull|해골|ドクロ|หัวกะโหลก|Tengkorak|Totenkopf
604|Wooden Crate|나무 상자|木箱|ลังไม้|Peti Kayu|Holzkiste
605|Stone Pillar|돌기둥|石柱|เสาหิน|Pilar Batu|Steinsäule
606|Cauldron|가마솥|大釜|หม้อต้มยา|Kuali|Kessel
607|Armor Stand|갑옷 거치대|鎧掛け|ที่แขวนชุดเกราะ|Rak Baju Zirah|Rüstungsständer
608|Coffin|관|棺|โลงศพ|Peti Mati|Sarg
609|Chain|쇠사슬|鎖|โซ่|Rantai|Kette
610|Spike Trap|가시 함정|トゲの罠|กับดักหนาม|Jebakan Duri|Stachelfalle
611|Jar|항아리|壺|ไห|Guci|Krug
612|Statue|석상|石像|รูปปั้น|Patung|Statue
701|Cement Mixer|시멘트 믹서|セメントミキサー|เครื่องผสมปูน|Molen Semen|Betonmischer
702|Ladder|사다리|はしご|บันได|Tangga|Leiter
703|Scaffolding|비계|足場|นั่งร้าน|Perancah|Gerüst
704|Steel Beam|철골|鉄骨|คานเหล็ก|Balok Baja|Stahlträger
705|Toolbox|공구함|工具箱|กล่องเครื่องมือ|Kotak Perkakas|Werkzeugkasten
706|Crane Hook|크레인 고리|クレーンフック|ตะขอเครน|Kait Derek|Kranhaken
707|Sand Pile|모래더미|砂山|กองทราย|Tumpukan Pasir|Sandhaufen
708|Portable Toilet|간이 화장실|仮設トイレ|ห้องน้ำเคลื่อนที่|Toilet Portabel|Dixi-Klo
709|Generator|발전기|発電機|เครื่องปั่นไฟ|Generator|Generator
710|Cable Reel|케이블 릴|ケーブルリール|ม้วนสายไฟ|Gulungan Kabel|Kabeltrommel
711|Safety Barrier|안전 펜스|安全柵|แผงกั้น|Pembatas|Absperrung
712|Bulldozer|불도저|ブルドーザー|รถดันดิน|Buldoser|Planierraupe
801|Street Lamp|가로등|街灯|เสาไฟ|Lampu Jalan|Straßenlaterne
802|Park Bench|공원 벤치|公園のベンチ|ม้านั่งสวน|Bangku Taman|Parkbank
803|Fire Hydrant|소화전|消火栓|หัวดับเพลิง|Hidran|Hydrant
804|Bus Stop|버스 정류장|バス停|ป้ายรถเมล์|Halte Bus|Bushaltestelle
805|Car|자동차|自動車|รถยนต์|Mobil|Auto
806|Phone Booth|공중전화 부스|電話ボックス|ตู้โทรศัพท์|Telepon Umum|Telefonzelle
807|Trash Bin|쓰레기통|くずかご|ถังขยะริมทาง|Tong Sampah|Abfalleimer
808|Traffic Light|신호등|信号機|ไฟจราจร|Lampu Lalu Lintas|Ampel
809|Motorcycle|오토바이|バイク|มอเตอร์ไซค์|Sepeda Motor|Motorrad
810|Newsstand|신문 가판대|新聞スタンド|แผงหนังสือพิมพ์|Kios Koran|Zeitungskiosk
811|Flower Bed|화단|花壇|แปลงดอกไม้|Petak Bunga|Blumenbeet
812|Post Box|우체통|ポスト|ตู้ไปรษณีย์|Bis Surat|Postkasten
901|Throne|왕좌|玉座|บัลลังก์|Singgasana|Thron
902|Suit of Armor|갑옷|鎧|ชุดเกราะ|Baju Zirah|Ritterrüstung
903|Cannon|대포|大砲|ปืนใหญ่|Meriam|Kanone
904|Banner|깃발|旗|ธง|Panji|Banner
905|Candelabra|촛대|燭台|เชิงเทียน|Kandelabra|Kerzenleuchter
906|Round Table|원탁|円卓|โต๊ะกลม|Meja Bundar|Tafelrunde
907|Shield|방패|盾|โล่|Perisai|Schild
908|Fireplace|벽난로|暖炉|เตาผิง|Perapian|Kamin
909|Chandelier|샹들리에|シャンデリア|โคมระย้า|Lampu Gantung|Kronleuchter
910|Weapon Rack|무기 거치대|武器立て|ชั้นวางอาวุธ|Rak Senjata|Waffenständer
911|Tapestry|태피스트리|タペストリー|ผ้าทอแขวนผนัง|Permadani|Wandteppich
912|Wine Barrel|와인통|ワイン樽|ถังไวน์|Tong Anggur|Weinfass
1001|Valve|밸브|バルブ|วาล์ว|Katup|Ventil
1002|Rat|쥐|ネズミ|หนู|Tikus|Ratte
1003|Manhole Cover|맨홀 뚜껑|マンホールの蓋|ฝาท่อ|Tutup Got|Gullydeckel
1004|Drain Grate|배수구 덮개|排水溝の格子|ตะแกรงระบายน้ำ|Saringan Got|Abflussgitter
1005|Bucket|양동이|バケツ|ถังน้ำ|Ember|Eimer
1006|Rusty Barrel|녹슨 드럼통|錆びた樽|ถังสนิม|Tong Berkarat|Rostiges Fass
1007|Iron Ladder|철제 사다리|鉄のはしご|บันไดเหล็ก|Tangga Besi|Eisenleiter
1008|Garbage Bag|쓰레기봉투|ゴミ袋|ถุงขยะ|Kantong Sampah|Müllsack
1009|Junction Box|배전함|配電盤|ตู้ไฟ|Kotak Sambungan|Verteilerkasten
1010|Plank|널빤지|板切れ|แผ่นไม้|Papan|Brett
1011|Lost Doll|버려진 인형|捨てられた人形|ตุ๊กตาถูกทิ้ง|Boneka Hilang|Verlorene Puppe
1012|Rubber Boot|고무장화|長靴|รองเท้าบูท|Sepatu Bot Karet|Gummistiefel
1101|Student Desk|학생 책상|学習机|โต๊ะนักเรียน|Meja Siswa|Schulbank
1102|Blackboard|칠판|黒板|กระดานดำ|Papan Hitam|Tafel
1103|Locker|사물함|ロッカー|ล็อกเกอร์|Loker|Spind
1104|Globe|지구본|地球儀|ลูกโลก|Bola Dunia|Globus
1105|Lectern|교탁|教卓|โพเดียม|Podium|Pult
1106|Basketball|농구공|バスケットボール|ลูกบาสเกตบอล|Bola Basket|Basketball
1107|Skeleton Model|해골 모형|骨格標本|โครงกระดูกจำลอง|Model Kerangka|Skelettmodell
1108|Shoe Rack|신발장|下駄箱|ชั้นวางรองเท้า|Rak Sepatu|Schuhregal
1109|Vaulting Box|뜀틀|跳び箱|หีบกระโดด|Peti Lompat|Sprungkasten
1110|Book Stack|책 더미|本の山|กองหนังสือ|Tumpukan Buku|Bücherstapel
1111|Microscope|현미경|顕微鏡|กล้องจุลทรรศน์|Mikroskop|Mikroskop
1112|Teacher's Desk|교사용 책상|教員机|โต๊ะครู|Meja Guru|Lehrertisch
1201|Suitcase|여행가방|スーツケース|กระเป๋าเดินทาง|Koper|Koffer
1202|Luggage Cart|수하물 카트|荷物カート|รถเข็นกระเป๋า|Troli Bagasi|Gepäckwagen
1203|Waiting Chair|대기실 의자|待合椅子|เก้าอี้รอ|Kursi Tunggu|Wartesitz
1204|Check-in Counter|체크인 카운터|チェックインカウンター|เคาน์เตอร์เช็กอิน|Konter Check-in|Check-in-Schalter
1205|Airplane Stairs|트랩|タラップ|บันไดขึ้นเครื่อง|Tangga Pesawat|Fluggasttreppe
1206|Departure Board|출발 안내판|出発案内板|กระดานเที่ยวบิน|Papan Keberangkatan|Abflugtafel
1207|Security Gate|보안 검색대|保安ゲート|ประตูตรวจความปลอดภัย|Gerbang Keamanan|Sicherheitsschleuse
1208|Fuel Truck|급유차|給油車|รถเติมน้ำมัน|Truk Bahan Bakar|Tankwagen
1209|Cargo Container|화물 컨테이너|貨物コンテナ|ตู้สินค้า|Kontainer Kargo|Frachtcontainer
1210|Potted Palm|야자 화분|ヤシの鉢植え|ต้นปาล์มกระถาง|Pot Palem|Kübelpalme
1211|Information Desk|안내 데스크|案内所|โต๊ะประชาสัมพันธ์|Meja Informasi|Infoschalter
1212|Baggage Carousel|수하물 컨베이어|ターンテーブル|สายพานกระเป๋า|Ban Berjalan Bagasi|Gepäckband";

	// A dozen bot nicknames a language.
	static readonly string[] AINames = {
		"Shadow,Ninja,Sneaky,Lucky,Rocky,Buddy,Ghost,Flash,Pixel,Tiger,Mango,Coco",
		"그림자,닌자,몰래쟁이,행운아,돌멩이,꼬마,유령,번개,픽셀,호랑이,망고,코코",
		"カゲ,ニンジャ,コソコソ,ラッキー,イシコロ,チビ,ユウレイ,イナズマ,ピクセル,トラ,マンゴー,ココ",
		"เงา,นินจา,แอบแอบ,โชคดี,ก้อนหิน,ตัวเล็ก,ผี,สายฟ้า,พิกเซล,เสือ,มะม่วง,โกโก้",
		"Bayangan,Ninja,Diam,Untung,Batu,Bocil,Hantu,Kilat,Piksel,Harimau,Mangga,Koko",
		"Schatten,Ninja,Schleicher,Glückspilz,Kiesel,Knirps,Geist,Blitz,Pixel,Tiger,Mango,Koko"
	};

	/// <summary>
	/// Each call replaces the whole Lang array, so dictionaries made by earlier calls for other
	/// languages are dropped, and items added by an earlier LangItemCreate are dropped too.
	/// </summary>
	void LangCreate (int type) {
		Lang = new Dictionary<string, string>[6];
		// A type outside 0 to 5 throws here, because the array has six slots.
		Lang [type] = new Dictionary<string, string> ();
		Fill (Texts, type);
	}

	/// <summary>
	/// Item names are added into the dictionary that LangCreate made for the same type. If
	/// LangCreate has not run first for that type, the slot is null and Fill throws. Items are
	/// keyed by number, such as 103, and Texts keys are words, so neither table overwrites the
	/// other.
	/// </summary>
	void LangItemCreate (int type) {
		Fill (Items, type);
	}

	/// <summary>
	/// Each line of a table is the key, then one field for each language. A line needs at least
	/// type + 2 fields, or the index throws.
	/// </summary>
	void Fill (string table, int type) {
		// The last line of each table has no line break after it, so the split gives no empty
		// entry. A trailing break would add a line with one field, and the lookup below would
		// throw on it.
		foreach (string line in table.Split ('\n')) {
			// The verbatim strings hold the source file's own line endings, so a carriage return
			// may end each part and is trimmed. Only that character is trimmed, so fields such as
			// " found a hint! " and "Objects left: " keep their spaces.
			string[] t = line.TrimEnd ('\r').Split ('|');
			// The field after the key is picked by the language number. For type 0 the heal line
			// gives HP recovered!, and for type 5 it gives Leben aufgefüllt!. For the items, type
			// 0 and key 103 give Television, which is item 3 of map 1, since ViewItem looks up i +
			// type × 100. A repeated key keeps the later line's text.
			Lang [type] [t [0]] = t [type + 1];
		}
	}

	void AINAME (int type) {
		// Like LangCreate, each call makes a new array, so names loaded earlier for other
		// languages are dropped.
		AIName = new ArrayList[6];
		// The comma list for the language becomes the names to draw from. For type 0 the first
		// name is Shadow.
		AIName [type] = new ArrayList (AINames [type].Split (','));
	}

	public string getAINAME () {
		// Random.Range with int bounds leaves out the upper bound, so the index runs from 0 to
		// Count − 1. Nothing is removed after a draw, so two bots can get the same name.
		return (string)AIName [LangType] [Random.Range (0, AIName [LangType].Count)];
	}
}
