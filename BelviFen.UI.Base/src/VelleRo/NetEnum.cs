namespace VelleRo
{
    /// <summary>
    /// License的类型
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// 演示版
        /// </summary>
        DEMO,
        /// <summary>
        /// 专业版
        /// </summary>
        PROFESSIONAL,
        /// <summary>
        /// 高级版
        /// </summary>
        ADVANCED
    }

    /// <summary>
    /// 国家枚举
    /// </summary>    
    public enum Countries
    {

        #region 原始代码

        /// <summary>
        /// /_No_Select
        /// </summary>        
        No_Select = -1,
        /// <summary>
        /// /AbkhaziaAbkhazia
        /// </summary>        
        Abkhazia = 0,
        /// <summary>
        /// /阿富汗Afghanistan
        /// </summary>        
        Afghanistan = 1,
        /// <summary>
        /// /阿尔巴尼亚Albania
        /// </summary>        
        Albania = 2,
        /// <summary>
        /// /阿尔及利亚Algeria
        /// </summary>        
        Algeria = 3,
        /// <summary>
        /// /安道尔Andorra
        /// </summary>        
        Andorra = 4,
        /// <summary>
        /// /安哥拉Angola
        /// </summary>        
        Angola = 5,
        /// <summary>
        /// /安提瓜和巴布达Antigua_and_Barbuda
        /// </summary>        
        Antigua_and_Barbuda = 6,
        /// <summary>
        /// /阿根廷Argentina
        /// </summary>        
        Argentina = 7,
        /// <summary>
        /// /亚美尼亚Armenia
        /// </summary>        
        Armenia = 8,
        /// <summary>
        /// /澳大利亚Australia
        /// </summary>        
        Australia = 9,
        /// <summary>
        /// /奥地利Austria
        /// </summary>        
        Austria = 10,
        /// <summary>
        /// /阿塞拜疆Azerbaijan
        /// </summary>        
        Azerbaijan = 11,
        /// <summary>
        /// /巴哈马Commonwealth_of_the_Bahamas
        /// </summary>        
        Commonwealth_of_the_Bahamas = 12,
        /// <summary>
        /// /巴林Bahrain
        /// </summary>        
        Bahrain = 13,
        /// <summary>
        /// /孟加拉国Bangladesh
        /// </summary>        
        Bangladesh = 14,
        /// <summary>
        /// /巴巴多斯Barbados
        /// </summary>        
        Barbados = 15,
        /// <summary>
        /// /白俄罗斯Belarus
        /// </summary>        
        Belarus = 16,
        /// <summary>
        /// /比利时Belgium
        /// </summary>        
        Belgium = 17,
        /// <summary>
        /// /伯利兹Belize
        /// </summary>        
        Belize = 18,
        /// <summary>
        /// /贝宁Benin
        /// </summary>        
        Benin = 19,
        /// <summary>
        /// /不丹Bhutan
        /// </summary>        
        Bhutan = 20,
        /// <summary>
        /// /玻利维亚Bolivia
        /// </summary>        
        Bolivia = 21,
        /// <summary>
        /// /波斯尼亚和黑塞哥维那Bosnia_and_Herzegovina
        /// </summary>        
        Bosnia_and_Herzegovina = 22,
        /// <summary>
        /// /博茨瓦纳Botswana
        /// </summary>        
        Botswana = 23,
        /// <summary>
        /// /巴西Brazil
        /// </summary>        
        Brazil = 24,
        /// <summary>
        /// /文莱Brunei
        /// </summary>        
        Brunei = 25,
        /// <summary>
        /// /保加利亚Bulgaria
        /// </summary>        
        Bulgaria = 26,
        /// <summary>
        /// /布基纳法索Burkina_Faso
        /// </summary>        
        Burkina_Faso = 27,
        /// <summary>
        /// /布隆迪Burundi
        /// </summary>        
        Burundi = 28,
        /// <summary>
        /// /柬埔寨Cambodia
        /// </summary>        
        Cambodia = 29,
        /// <summary>
        /// /喀麦隆Cameroon
        /// </summary>        
        Cameroon = 30,
        /// <summary>
        /// /加拿大Canada
        /// </summary>        
        Canada = 31,
        /// <summary>
        /// /佛得角Cape_Verde
        /// </summary>        
        Cape_Verde = 32,
        /// <summary>
        /// /加泰罗尼亚Catalen
        /// </summary>        
        Catalen = 33,
        /// <summary>
        /// /中非共和国Central_African_Republic
        /// </summary>        
        Central_African_Republic = 34,
        /// <summary>
        /// /乍得Chad
        /// </summary>        
        Chad = 35,
        /// <summary>
        /// /智利Chile
        /// </summary>        
        Chile = 36,
        /// <summary>
        /// /中国China
        /// </summary>        
        China = 37,
        /// <summary>
        /// /哥伦比亚Colombia
        /// </summary>        
        Colombia = 38,
        /// <summary>
        /// /科摩罗Comoros
        /// </summary>        
        Comoros = 39,
        /// <summary>
        /// /刚果布Congo_(Brazzaville)
        /// </summary>        
        Congo_Brazzaville = 40,
        /// <summary>
        /// /刚果金Congo,_DR_(Kinshasa)
        /// </summary>        
        Congo_Kinshasa = 41,
        /// <summary>
        /// /库克群岛Cook_Islands
        /// </summary>        
        Cook_Islands = 42,
        /// <summary>
        /// /哥斯达黎加Costa_Rica
        /// </summary>        
        Costa_Rica = 43,
        /// <summary>
        /// /科特迪瓦Côte_d_Ivoire
        /// </summary>        
        Côte_d_Ivoire = 44,
        /// <summary>
        /// /克罗地亚Croatia
        /// </summary>        
        Croatia = 45,
        /// <summary>
        /// /古巴Cuba
        /// </summary>        
        Cuba = 46,
        /// <summary>
        /// /塞浦路斯Cyprus
        /// </summary>        
        Cyprus = 47,
        /// <summary>
        /// /捷克Czech_Republic
        /// </summary>        
        Czech_Republic = 48,
        /// <summary>
        /// /丹麦Denmark
        /// </summary>        
        Denmark = 49,
        /// <summary>
        /// /吉布提Djibouti
        /// </summary>        
        Djibouti = 50,
        /// <summary>
        /// /顿涅茨克人民共和国Donetsk_Peoples_Republic
        /// </summary>        
        Donetsk_Peoples_Republic = 51,
        /// <summary>
        /// /多米尼克Dominica
        /// </summary>        
        Dominica = 52,
        /// <summary>
        /// /多米尼加Dominican_Republic
        /// </summary>        
        Dominican_Republic = 53,
        /// <summary>
        /// /厄瓜多尔Ecuador
        /// </summary>        
        Ecuador = 54,
        /// <summary>
        /// /埃及Egypt
        /// </summary>        
        Egypt = 55,
        /// <summary>
        /// /萨尔瓦多El_Salvador
        /// </summary>        
        El_Salvador = 56,
        /// <summary>
        /// /赤道几内亚Equatorial_Guinea
        /// </summary>        
        Equatorial_Guinea = 57,
        /// <summary>
        /// /厄立特里亚Eritrea
        /// </summary>        
        Eritrea = 58,
        /// <summary>
        /// /爱沙尼亚Estonia
        /// </summary>        
        Estonia = 59,
        /// <summary>
        /// /埃塞俄比亚Ethiopia
        /// </summary>        
        Ethiopia = 60,
        /// <summary>
        /// /斐济Fiji
        /// </summary>        
        Fiji = 61,
        /// <summary>
        /// /芬兰Finland
        /// </summary>        
        Finland = 62,
        /// <summary>
        /// /法国France
        /// </summary>        
        France = 63,
        /// <summary>
        /// /加蓬Gabon
        /// </summary>        
        Gabon = 64,
        /// <summary>
        /// /冈比亚Gambia
        /// </summary>        
        Gambia = 65,
        /// <summary>
        /// /格鲁吉亚Georgia
        /// </summary>        
        Georgia = 66,
        /// <summary>
        /// /德意志Germany
        /// </summary>        
        Germany = 67,
        /// <summary>
        /// /加纳Ghana
        /// </summary>        
        Ghana = 68,
        /// <summary>
        /// /希腊Greece
        /// </summary>        
        Greece = 69,
        /// <summary>
        /// /格林纳达Grenada
        /// </summary>        
        Grenada = 70,
        /// <summary>
        /// /危地马拉Guatemala
        /// </summary>        
        Guatemala = 71,
        /// <summary>
        /// /几内亚Guinea
        /// </summary>        
        Guinea = 72,
        /// <summary>
        /// /几内亚比绍Guinea_Bissau
        /// </summary>        
        Guinea_Bissau = 73,
        /// <summary>
        /// /圭亚那Guyana
        /// </summary>        
        Guyana = 74,
        /// <summary>
        /// /海地Haiti
        /// </summary>        
        Haiti = 75,
        /// <summary>
        /// /洪都拉斯Honduras
        /// </summary>        
        Honduras = 76,
        /// <summary>
        /// /匈牙利Hungary
        /// </summary>        
        Hungary = 77,
        /// <summary>
        /// /冰岛Iceland
        /// </summary>        
        Iceland = 78,
        /// <summary>
        /// /印度India
        /// </summary>        
        India = 79,
        /// <summary>
        /// /印度尼西亚Indonesia
        /// </summary>        
        Indonesia = 80,
        /// <summary>
        /// /伊朗Iran
        /// </summary>        
        Iran = 81,
        /// <summary>
        /// /伊拉克Iraq
        /// </summary>        
        Iraq = 82,
        /// <summary>
        /// /爱尔兰Ireland
        /// </summary>        
        Ireland = 83,
        /// <summary>
        /// /以色列Israel
        /// </summary>        
        Israel = 84,
        /// <summary>
        /// /意大利Italy
        /// </summary>        
        Italy = 85,
        /// <summary>
        /// /牙买加Jamaica
        /// </summary>        
        Jamaica = 86,
        /// <summary>
        /// /日本Japan
        /// </summary>        
        Japan = 87,
        /// <summary>
        /// /约旦Jordan
        /// </summary>        
        Jordan = 88,
        /// <summary>
        /// /哈萨克斯坦Kazakhstan
        /// </summary>        
        Kazakhstan = 89,
        /// <summary>
        /// /肯尼亚Kenya
        /// </summary>        
        Kenya = 90,
        /// <summary>
        /// /基里巴斯Kiribati
        /// </summary>        
        Kiribati = 91,
        /// <summary>
        /// /大韩民国Korea,_South
        /// </summary>        
        Korea_South = 92,
        /// <summary>
        /// /科索沃Kosovo
        /// </summary>        
        Kosovo = 93,
        /// <summary>
        /// /科威特Kuwait
        /// </summary>        
        Kuwait = 94,
        /// <summary>
        /// /吉尔吉斯斯坦Kyrgyzstan
        /// </summary>        
        Kyrgyzstan = 95,
        /// <summary>
        /// /老挝Laos
        /// </summary>        
        Laos = 96,
        /// <summary>
        /// /拉脱维亚Latvia
        /// </summary>        
        Latvia = 97,
        /// <summary>
        /// /黎巴嫩Lebanon
        /// </summary>        
        Lebanon = 98,
        /// <summary>
        /// /莱索托Lesotho
        /// </summary>        
        Lesotho = 99,
        /// <summary>
        /// /利比里亚Liberia
        /// </summary>        
        Liberia = 100,
        /// <summary>
        /// /利比亚Libya
        /// </summary>        
        Libya = 101,
        /// <summary>
        /// /列支敦士登Liechtenstein
        /// </summary>        
        Liechtenstein = 102,
        /// <summary>
        /// /立陶宛Lithuania
        /// </summary>        
        Lithuania = 103,
        /// <summary>
        /// /卢森堡Luxembourg
        /// </summary>        
        Luxembourg = 104,
        /// <summary>
        /// /马其顿Macedonia
        /// </summary>        
        Macedonia = 105,
        /// <summary>
        /// /马达加斯加Madagascar
        /// </summary>        
        Madagascar = 106,
        /// <summary>
        /// /马拉维Malawi
        /// </summary>        
        Malawi = 107,
        /// <summary>
        /// /马来西亚Malaysia
        /// </summary>        
        Malaysia = 108,
        /// <summary>
        /// /马尔代夫Maldives
        /// </summary>        
        Maldives = 109,
        /// <summary>
        /// /马耳他骑士团Maltese_Knights
        /// </summary>        
        Maltese_Knights = 110,
        /// <summary>
        /// /马里Mali
        /// </summary>        
        Mali = 111,
        /// <summary>
        /// /马耳他Malta
        /// </summary>        
        Malta = 112,
        /// <summary>
        /// /马绍尔群岛Marshall_Islands
        /// </summary>        
        Marshall_Islands = 113,
        /// <summary>
        /// /毛里塔尼亚Mauritania
        /// </summary>        
        Mauritania = 114,
        /// <summary>
        /// /毛里求斯Mauritius
        /// </summary>        
        Mauritius = 115,
        /// <summary>
        /// /墨西哥Mexico
        /// </summary>        
        Mexico = 116,
        /// <summary>
        /// /密克罗尼西亚Micronesia
        /// </summary>        
        Micronesia = 117,
        /// <summary>
        /// /摩尔多瓦Moldova
        /// </summary>        
        Moldova = 118,
        /// <summary>
        /// /摩纳哥Monaco
        /// </summary>        
        Monaco = 119,
        /// <summary>
        /// /蒙古Mongolia
        /// </summary>        
        Mongolia = 120,
        /// <summary>
        /// /黑山Montenegro
        /// </summary>        
        Montenegro = 121,
        /// <summary>
        /// /摩洛哥Morocco
        /// </summary>        
        Morocco = 122,
        /// <summary>
        /// /莫桑比克Mozambique
        /// </summary>        
        Mozambique = 123,
        /// <summary>
        /// /缅甸Myanmar
        /// </summary>        
        Myanmar = 124,
        /// <summary>
        /// /纳戈尔诺-卡拉巴赫Nagorno_Karabakh
        /// </summary>        
        Nagorno_Karabakh = 125,
        /// <summary>
        /// /纳米比亚Namibia
        /// </summary>        
        Namibia = 126,
        /// <summary>
        /// /瑙鲁Nauru
        /// </summary>        
        Nauru = 127,
        /// <summary>
        /// /尼泊尔Nepal
        /// </summary>        
        Nepal = 128,
        /// <summary>
        /// /荷兰Netherlands
        /// </summary>        
        Netherlands = 129,
        /// <summary>
        /// /新西兰New_Zealand
        /// </summary>        
        New_Zealand = 130,
        /// <summary>
        /// /尼加拉瓜Nicaragua
        /// </summary>        
        Nicaragua = 131,
        /// <summary>
        /// /尼日尔Niger
        /// </summary>        
        Niger = 132,
        /// <summary>
        /// /尼日利亚Nigeria
        /// </summary>        
        Nigeria = 133,
        /// <summary>
        /// /纽埃Niue
        /// </summary>        
        Niue = 134,
        /// <summary>
        /// /北塞浦路斯Northern_Cyprus
        /// </summary>        
        Northern_Cyprus = 135,
        /// <summary>
        /// /挪威Norway
        /// </summary>        
        Norway = 136,
        /// <summary>
        /// /阿曼Oman
        /// </summary>        
        Oman = 137,
        /// <summary>
        /// /巴基斯坦Pakistan
        /// </summary>        
        Pakistan = 138,
        /// <summary>
        /// /帕劳Palau
        /// </summary>        
        Palau = 139,
        /// <summary>
        /// /巴勒斯坦Palestine
        /// </summary>        
        Palestine = 140,
        /// <summary>
        /// /巴拿马Panama
        /// </summary>        
        Panama = 141,
        /// <summary>
        /// /巴布亚新几内亚Papua_New_Guinea
        /// </summary>        
        Papua_New_Guinea = 142,
        /// <summary>
        /// /巴拉圭Paraguay
        /// </summary>        
        Paraguay = 143,
        /// <summary>
        /// /朝鲜民主主义人民共和国Peoples_Republic_of_Korea
        /// </summary>        
        Peoples_Republic_of_Korea = 144,
        /// <summary>
        /// /秘鲁Peru
        /// </summary>        
        Peru = 145,
        /// <summary>
        /// /菲律宾Philippines
        /// </summary>        
        Philippines = 146,
        /// <summary>
        /// /波兰Poland
        /// </summary>        
        Poland = 147,
        /// <summary>
        /// /葡萄牙Portugal
        /// </summary>        
        Portugal = 148,
        /// <summary>
        /// /德涅斯特河沿岸Pridnestrovie
        /// </summary>        
        Pridnestrovie = 149,
        /// <summary>
        /// /蓬特兰Puntland
        /// </summary>        
        Puntland = 150,
        /// <summary>
        /// /卡塔尔Qatar
        /// </summary>        
        Qatar = 151,
        /// <summary>
        /// /罗马尼亚Romania
        /// </summary>        
        Romania = 152,
        /// <summary>
        /// /俄国Russia
        /// </summary>        
        Russia = 153,
        /// <summary>
        /// /卢旺达Rwanda
        /// </summary>        
        Rwanda = 154,
        /// <summary>
        /// /圣基茨和尼维斯Saint_Christopher_and_Nevis
        /// </summary>        
        Saint_Christopher_and_Nevis = 155,
        /// <summary>
        /// /圣卢西亚Saint_Lucia
        /// </summary>        
        Saint_Lucia = 156,
        /// <summary>
        /// /圣文森特和格林纳丁斯Saint_Vincent_and_the_Grenadines
        /// </summary>        
        Saint_Vincent_and_the_Grenadines = 157,
        /// <summary>
        /// /萨摩亚Samoa
        /// </summary>        
        Samoa = 158,
        /// <summary>
        /// /圣马力诺San_Marino
        /// </summary>        
        San_Marino = 159,
        /// <summary>
        /// /圣多美和普林西比São_Tomé_and_Príncipe
        /// </summary>        
        São_Tomé_and_Príncipe = 160,
        /// <summary>
        /// /沙特阿拉伯Saudi_Arabia
        /// </summary>        
        Saudi_Arabia = 161,
        /// <summary>
        /// /塞内加尔Senegal
        /// </summary>        
        Senegal = 162,
        /// <summary>
        /// /塞尔维亚Serbia
        /// </summary>        
        Serbia = 163,
        /// <summary>
        /// /塞舌尔Seychelles
        /// </summary>        
        Seychelles = 164,
        /// <summary>
        /// /塞拉利昂Sierra_Leone
        /// </summary>        
        Sierra_Leone = 165,
        /// <summary>
        /// /新加坡Singapore
        /// </summary>        
        Singapore = 166,
        /// <summary>
        /// /斯洛伐克Slovakia
        /// </summary>        
        Slovakia = 167,
        /// <summary>
        /// /斯洛文尼亚Slovenia
        /// </summary>        
        Slovenia = 168,
        /// <summary>
        /// /所罗门群岛Solomon_Islands
        /// </summary>        
        Solomon_Islands = 169,
        /// <summary>
        /// /索马里Somali
        /// </summary>        
        Somali = 170,
        /// <summary>
        /// /索马里兰Somaliland
        /// </summary>        
        Somaliland = 171,
        /// <summary>
        /// /南非South_Africa
        /// </summary>        
        South_Africa = 172,
        /// <summary>
        /// /南奥塞梯South_Ossetia
        /// </summary>        
        South_Ossetia = 173,
        /// <summary>
        /// /南苏丹South_Sudan
        /// </summary>        
        South_Sudan = 174,
        /// <summary>
        /// /西班牙Spain
        /// </summary>        
        Spain = 175,
        /// <summary>
        /// /斯里兰卡Sri_Lanka
        /// </summary>        
        Sri_Lanka = 176,
        /// <summary>
        /// /苏丹Sudan
        /// </summary>        
        Sudan = 177,
        /// <summary>
        /// /苏里南Suriname
        /// </summary>        
        Suriname = 178,
        /// <summary>
        /// /斯威士兰Swaziland
        /// </summary>        
        Swaziland = 179,
        /// <summary>
        /// /瑞典Sweden
        /// </summary>        
        Sweden = 180,
        /// <summary>
        /// /瑞士Switzerland
        /// </summary>        
        Switzerland = 181,
        /// <summary>
        /// /叙利亚Syria
        /// </summary>        
        Syria = 182,
        /// <summary>
        /// /塔吉克斯坦Tajikistan
        /// </summary>        
        Tajikistan = 183,
        /// <summary>
        /// /坦桑尼亚Tanzania
        /// </summary>        
        Tanzania = 184,
        /// <summary>
        /// /泰国Thailand
        /// </summary>        
        Thailand = 185,
        /// <summary>
        /// /东帝汶Timor_Leste
        /// </summary>        
        Timor_Leste = 186,
        /// <summary>
        /// /多哥Togo
        /// </summary>        
        Togo = 187,
        /// <summary>
        /// /汤加Tonga
        /// </summary>        
        Tonga = 188,
        /// <summary>
        /// /特立尼达和多巴哥Trinidad_and_Tobago
        /// </summary>        
        Trinidad_and_Tobago = 189,
        /// <summary>
        /// /突尼斯Tunisia
        /// </summary>        
        Tunisia = 190,
        /// <summary>
        /// /土耳其Turkey
        /// </summary>        
        Turkey = 191,
        /// <summary>
        /// /土库曼斯坦Turkmenistan
        /// </summary>        
        Turkmenistan = 192,
        /// <summary>
        /// /图瓦卢Tuvalu
        /// </summary>        
        Tuvalu = 193,
        /// <summary>
        /// /乌干达Uganda
        /// </summary>        
        Uganda = 194,
        /// <summary>
        /// /乌克兰Ukraine
        /// </summary>        
        Ukraine = 195,
        /// <summary>
        /// /阿拉伯联合酋长国United_Arab_Emirates
        /// </summary>        
        United_Arab_Emirates = 196,
        /// <summary>
        /// /英国United_Kingdom
        /// </summary>        
        United_Kingdom = 197,
        /// <summary>
        /// /美国United_States
        /// </summary>        
        United_States = 198,
        /// <summary>
        /// /乌拉圭Uruguay
        /// </summary>        
        Uruguay = 199,
        /// <summary>
        /// /乌兹别克斯坦Uzbekistan
        /// </summary>        
        Uzbekistan = 200,
        /// <summary>
        /// /瓦努阿图Vanuatu
        /// </summary>        
        Vanuatu = 201,
        /// <summary>
        /// /梵蒂冈Vatican_city,_the_Holy_see
        /// </summary>        
        Vatican_city_the_Holy_see = 202,
        /// <summary>
        /// /委内瑞拉Venezuela
        /// </summary>        
        Venezuela = 203,
        /// <summary>
        /// /越南Vietnam
        /// </summary>        
        Vietnam = 204,
        /// <summary>
        /// /西撒哈拉Western_Sahara
        /// </summary>        
        Western_Sahara = 205,
        /// <summary>
        /// /也门Yemen
        /// </summary>        
        Yemen = 206,
        /// <summary>
        /// /赞比亚Zambia
        /// </summary>        
        Zambia = 207,
        /// <summary>
        /// /津巴布韦Zimbabwe
        /// </summary>        
        Zimbabwe = 208,
        /// <summary>
        /// /南极洲Antarctica
        /// </summary>        
        Antarctica = 209,
        /// <summary>
        /// /巴德梅Badme
        /// </summary>        
        Badme = 210,
        /// <summary>
        /// /比尔塔维勒Bir_Tawil
        /// </summary>        
        Bir_Tawil = 211,
        /// <summary>
        /// /西班牙 休达Ceuta
        /// </summary>        
        Ceuta = 212,
        /// <summary>
        /// /埃塞奎博河Essequibo_River
        /// </summary>        
        Essequibo_River = 213,
        /// <summary>
        /// /哈拉伊布三角区Hala_ib_Triangle
        /// </summary>        
        Hala_ib_Triangle = 214,
        /// <summary>
        /// /卡恩格瓦内Kangwane
        /// </summary>        
        Kangwane = 215,
        /// <summary>
        /// /印巴边境 克什米尔Kashmir
        /// </summary>        
        Kashmir = 216,
        /// <summary>
        /// /西班牙 梅利利亚Melilla
        /// </summary>        
        Melilla = 217,
        /// <summary>
        /// /埃塞俄比亚 欧加登Ogaden
        /// </summary>        
        Ogaden = 218,
        /// <summary>
        /// /索科特拉Socotra
        /// </summary>        
        Socotra = 219,
        #endregion
    }
    public enum CountriesEx
    {
        /// <summary>
        /// 未选择国家
        /// </summary>        
        No_Select = 0,
        /// <summary>
        /// 阿富汗
        /// </summary>        
        Afghanistan = 1,
        /// <summary>
        /// 阿尔巴尼亚
        /// </summary>        
        Albania = 2,
        /// <summary>
        /// 阿尔及利亚
        /// </summary>        
        Algeria = 3,
        /// <summary>
        /// 美属萨摩亚
        /// </summary>        
        American_Samoa = 4,
        /// <summary>
        /// 安道尔
        /// </summary>        
        Andorra = 5,
        /// <summary>
        /// 安哥拉
        /// </summary>        
        Angola = 6,
        /// <summary>
        /// 安圭拉
        /// </summary>        
        Anguilla = 7,
        /// <summary>
        /// 南极洲
        /// </summary>        
        Antarctica = 8,
        /// <summary>
        /// 安提瓜和巴布达
        /// </summary>        
        Antigua_and_Barbuda = 9,
        /// <summary>
        /// 阿根廷
        /// </summary>        
        Argentina = 10,
        /// <summary>
        /// 亚美尼亚
        /// </summary>        
        Armenia = 11,
        /// <summary>
        /// 阿鲁巴岛
        /// </summary>        
        Aruba = 12,
        /// <summary>
        /// 澳大利亚
        /// </summary>        
        Australia = 13,
        /// <summary>
        /// 奥地利
        /// </summary>        
        Austria = 14,
        /// <summary>
        /// 阿塞拜疆
        /// </summary>        
        Azerbaijan = 15,
        /// <summary>
        /// 巴哈马
        /// </summary>        
        Bahamas = 16,
        /// <summary>
        /// 巴林
        /// </summary>        
        Bahrain = 17,
        /// <summary>
        /// 孟加拉国
        /// </summary>        
        Bangladesh = 18,
        /// <summary>
        /// 巴巴多斯
        /// </summary>        
        Barbados = 19,
        /// <summary>
        /// 白俄罗斯
        /// </summary>        
        Belarus = 20,
        /// <summary>
        /// 比利时
        /// </summary>        
        Belgium = 21,
        /// <summary>
        /// 伯利兹
        /// </summary>        
        Belize = 22,
        /// <summary>
        /// 贝宁
        /// </summary>        
        Benin = 23,
        /// <summary>
        /// 百慕大群岛
        /// </summary>        
        Bermuda = 24,
        /// <summary>
        /// 不丹
        /// </summary>        
        Bhutan = 25,
        /// <summary>
        /// 玻利维亚
        /// </summary>        
        Bolivia = 26,
        /// <summary>
        /// 波斯尼亚和黑塞哥维那
        /// </summary>        
        Bosnia_Hercegovina = 27,
        /// <summary>
        /// 博茨瓦纳
        /// </summary>        
        Botswana = 28,
        /// <summary>
        /// 布维岛
        /// </summary>        
        Bouvet_Island = 29,
        /// <summary>
        /// 巴西
        /// </summary>        
        Brazil = 30,
        /// <summary>
        /// 英属印度洋领地
        /// </summary>        
        British_Indian_Ocean_Territory = 31,
        /// <summary>
        /// 文莱
        /// </summary>        
        Brunei_Darussalam = 32,
        /// <summary>
        /// 保加利亚
        /// </summary>        
        Bulgaria = 33,
        /// <summary>
        /// 布基纳法索
        /// </summary>        
        Burkina_Faso = 34,
        /// <summary>
        /// 布隆迪
        /// </summary>        
        Burundi = 35,
        /// <summary>
        /// 柬埔寨
        /// </summary>        
        Cambodia = 36,
        /// <summary>
        /// 喀麦隆
        /// </summary>        
        Cameroon = 37,
        /// <summary>
        /// 加拿大
        /// </summary>        
        Canada = 38,
        /// <summary>
        /// 佛得角
        /// </summary>        
        Cape_Verde = 39,
        /// <summary>
        /// 开曼群岛
        /// </summary>        
        Cayman_Islands = 40,
        /// <summary>
        /// 中非共和国
        /// </summary>        
        Central_African_Republic = 41,
        /// <summary>
        /// 乍得
        /// </summary>        
        Chad = 42,
        /// <summary>
        /// 智利
        /// </summary>        
        Chile = 43,
        /// <summary>
        /// 中国
        /// </summary>        
        China = 44,
        /// <summary>
        /// 圣诞岛
        /// </summary>        
        Christmas_Island = 45,
        /// <summary>
        /// 科科斯群岛
        /// </summary>        
        Cocos_Islands = 46,
        /// <summary>
        /// 哥伦比亚
        /// </summary>        
        Colombia = 47,
        /// <summary>
        /// 科摩罗
        /// </summary>        
        Comoros = 48,
        /// <summary>
        /// 刚果
        /// </summary>        
        Congo = 49,
        /// <summary>
        /// 库克群岛
        /// </summary>        
        Cook_Islands = 50,
        /// <summary>
        /// 哥斯达黎加
        /// </summary>        
        Costa_Rica = 51,
        /// <summary>
        /// 克罗地亚
        /// </summary>        
        Croatia = 52,
        /// <summary>
        /// 古巴
        /// </summary>        
        Cuba = 53,
        /// <summary>
        /// 塞浦路斯
        /// </summary>        
        Cyprus = 54,
        /// <summary>
        /// 捷克
        /// </summary>        
        Czech_Republic = 55,
        /// <summary>
        /// 丹麦
        /// </summary>        
        Denmark = 56,
        /// <summary>
        /// 吉布提
        /// </summary>        
        Djibouti = 57,
        /// <summary>
        /// 多米尼克
        /// </summary>        
        Dominica = 58,
        /// <summary>
        /// 多米尼加共和国
        /// </summary>        
        Dominican_Republic = 59,
        /// <summary>
        /// 东帝汶
        /// </summary>        
        East_Timor = 60,
        /// <summary>
        /// 厄瓜多尔
        /// </summary>        
        Ecuador = 61,
        /// <summary>
        /// 埃及
        /// </summary>        
        Egypt = 62,
        /// <summary>
        /// 萨尔瓦多
        /// </summary>        
        El_Salvador = 63,
        /// <summary>
        /// 赤道几内亚
        /// </summary>        
        Equatorial_Guinea = 64,
        /// <summary>
        /// 爱沙尼亚
        /// </summary>        
        Estonia = 65,
        /// <summary>
        /// 埃塞俄比亚
        /// </summary>        
        Ethiopia = 66,
        /// <summary>
        /// 福克兰群岛
        /// </summary>        
        Falkland_Islands = 67,
        /// <summary>
        /// 法罗群岛
        /// </summary>        
        Faroe_Islands = 68,
        /// <summary>
        /// 斐济
        /// </summary>        
        Fiji = 69,
        /// <summary>
        /// 芬兰
        /// </summary>        
        Finland = 70,
        /// <summary>
        /// 法国
        /// </summary>        
        France = 71,
        /// <summary>
        /// 法属圭亚那
        /// </summary>        
        French_Guiana = 72,
        /// <summary>
        /// 法属波利尼西亚
        /// </summary>        
        French_Polynesia = 73,
        /// <summary>
        /// 法属南部领地
        /// </summary>        
        French_Southern_Territories = 74,
        /// <summary>
        /// 冈比亚
        /// </summary>        
        Gambia = 75,
        /// <summary>
        /// 格鲁吉亚
        /// </summary>        
        Georgia = 76,
        /// <summary>
        /// 德意志
        /// </summary>        
        Germany = 77,
        /// <summary>
        /// 加纳
        /// </summary>        
        Ghana = 78,
        /// <summary>
        /// 直布罗陀
        /// </summary>        
        Gibraltar = 79,
        /// <summary>
        /// 加蓬共和国
        /// </summary>        
        Gabon = 80,
        /// <summary>
        /// 大不列颠
        /// </summary>        
        Great_Britain = 81,
        /// <summary>
        /// 希腊
        /// </summary>        
        Greece = 82,
        /// <summary>
        /// 格陵兰
        /// </summary>        
        Greenland = 83,
        /// <summary>
        /// 格林纳达
        /// </summary>        
        Grenada = 84,
        /// <summary>
        /// 瓜德鲁普岛
        /// </summary>        
        Guadeloupe = 85,
        /// <summary>
        /// 关岛
        /// </summary>        
        Guam = 86,
        /// <summary>
        /// 危地马拉
        /// </summary>        
        Guatemala = 87,
        /// <summary>
        /// 几内亚比索
        /// </summary>        
        Guinea_Bissau = 88,
        /// <summary>
        /// 圭亚那
        /// </summary>        
        Guyana = 89,
        /// <summary>
        /// 几内亚
        /// </summary>        
        Guynea = 90,
        /// <summary>
        /// 海地
        /// </summary>        
        Haiti = 91,
        /// <summary>
        /// 赫德岛及麦唐纳岛群
        /// </summary>        
        Heard = 92,
        /// <summary>
        /// 洪都拉斯
        /// </summary>        
        Honduras = 93,
        /// <summary>
        /// 香港
        /// </summary>        
        Hong_Kong = 94,
        /// <summary>
        /// 匈牙利
        /// </summary>        
        Hungary = 95,
        /// <summary>
        /// 冰岛
        /// </summary>        
        Iceland = 96,
        /// <summary>
        /// 印度
        /// </summary>        
        India = 97,
        /// <summary>
        /// 印度尼西亚
        /// </summary>        
        Indonesia = 98,
        /// <summary>
        /// 伊朗
        /// </summary>        
        Iran = 99,
        /// <summary>
        /// 伊拉克
        /// </summary>        
        Iraq = 100,
        /// <summary>
        /// 爱尔兰
        /// </summary>        
        Ireland = 101,
        /// <summary>
        /// 以色列
        /// </summary>        
        Israel = 102,
        /// <summary>
        /// 意大利
        /// </summary>        
        Italy = 103,
        /// <summary>
        /// 象牙海岸
        /// </summary>        
        Ivory_Coast = 104,
        /// <summary>
        /// 牙买加
        /// </summary>        
        Jamaica = 105,
        /// <summary>
        /// 日本
        /// </summary>        
        Japan = 106,
        /// <summary>
        /// 约旦
        /// </summary>        
        Jordan = 107,
        /// <summary>
        /// 哈萨克斯坦
        /// </summary>        
        Kazakhstan = 108,
        /// <summary>
        /// 肯尼亚
        /// </summary>        
        Kenya = 109,
        /// <summary>
        /// 基里巴斯
        /// </summary>        
        Kiribati = 110,
        /// <summary>
        /// 朝鲜
        /// </summary>        
        Korea_North = 111,
        /// <summary>
        /// 韩国
        /// </summary>        
        Korea_South = 112,
        /// <summary>
        /// 科威特
        /// </summary>        
        Kuwait = 113,
        /// <summary>
        /// 吉尔吉斯斯坦
        /// </summary>        
        Kyrgyzstan = 114,
        /// <summary>
        /// 老挝
        /// </summary>        
        Lao_Peoples_Republic = 115,
        /// <summary>
        /// 拉脱维亚
        /// </summary>        
        Latvia = 116,
        /// <summary>
        /// 黎巴嫩
        /// </summary>        
        Lebanon = 117,
        /// <summary>
        /// 莱索托
        /// </summary>        
        Lesotho = 118,
        /// <summary>
        /// 利比里亚
        /// </summary>        
        Liberia = 119,
        /// <summary>
        /// 利比亚
        /// </summary>        
        Libya = 120,
        /// <summary>
        /// 列支敦士登
        /// </summary>        
        Liechtenstein = 121,
        /// <summary>
        /// 立陶宛
        /// </summary>        
        Lithuania = 122,
        /// <summary>
        /// 斯洛文尼亚
        /// </summary>        
        lovenia = 123,
        /// <summary>
        /// 卢森堡
        /// </summary>        
        Luxembourg = 124,
        /// <summary>
        /// 澳门
        /// </summary>        
        Macau = 125,
        /// <summary>
        /// 马达加斯加
        /// </summary>        
        Madagascar = 126,
        /// <summary>
        /// 马拉维
        /// </summary>        
        Malawi = 127,
        /// <summary>
        /// 马来西亚
        /// </summary>        
        Malaysia = 128,
        /// <summary>
        /// 马尔代夫
        /// </summary>        
        Maldives = 129,
        /// <summary>
        /// 马里
        /// </summary>        
        Mali = 130,
        /// <summary>
        /// 马耳他
        /// </summary>        
        Malta = 131,
        /// <summary>
        /// 马绍尔群岛
        /// </summary>        
        Marshall_Islands = 132,
        /// <summary>
        /// 马提尼克岛
        /// </summary>        
        Martinique = 133,
        /// <summary>
        /// 毛利塔尼亚
        /// </summary>        
        Mauritania = 134,
        /// <summary>
        /// 毛里求斯
        /// </summary>        
        Mauritius = 135,
        /// <summary>
        /// 墨西哥
        /// </summary>        
        Mexico = 136,
        /// <summary>
        /// 密克罗尼西亚
        /// </summary>        
        Micronesia = 137,
        /// <summary>
        /// 摩尔多瓦
        /// </summary>        
        Moldova = 138,
        /// <summary>
        /// 摩纳哥
        /// </summary>        
        Monaco = 139,
        /// <summary>
        /// 蒙古
        /// </summary>        
        Mongolia = 140,
        /// <summary>
        /// 蒙特塞拉特
        /// </summary>        
        Montserrat = 141,
        /// <summary>
        /// 摩洛哥
        /// </summary>        
        Morocco = 142,
        /// <summary>
        /// 莫桑比克
        /// </summary>        
        Mozambique = 143,
        /// <summary>
        /// 缅甸
        /// </summary>        
        Myanmar = 144,
        /// <summary>
        /// 纳米比亚
        /// </summary>        
        Namibia = 145,
        /// <summary>
        /// 瑙鲁
        /// </summary>        
        Nauru = 146,
        /// <summary>
        /// 尼泊尔
        /// </summary>        
        Nepal = 147,
        /// <summary>
        /// 荷兰
        /// </summary>        
        Netherlands = 148,
        /// <summary>
        /// 荷属安的列斯群岛
        /// </summary>        
        Netherlands_Antilles = 149,
        /// <summary>
        /// 中立区
        /// </summary>        
        Neutral_Zone = 150,
        /// <summary>
        /// 新喀里多尼亚
        /// </summary>        
        New_Caledonia = 151,
        /// <summary>
        /// 新西兰
        /// </summary>        
        New_Zealand = 152,
        /// <summary>
        /// 尼加拉瓜
        /// </summary>        
        Nicaragua = 153,
        /// <summary>
        /// 尼日尔
        /// </summary>        
        Niger = 154,
        /// <summary>
        /// 尼日利亚
        /// </summary>        
        Nigeria = 155,
        /// <summary>
        /// 纽埃
        /// </summary>        
        Niue = 156,
        /// <summary>
        /// 诺福克岛
        /// </summary>        
        Norfolk_Island = 157,
        /// <summary>
        /// 北马里亚纳群岛
        /// </summary>        
        Northern_Mariana_Islands = 158,
        /// <summary>
        /// 挪威
        /// </summary>        
        Norway = 159,
        /// <summary>
        /// 阿曼
        /// </summary>        
        Oman = 160,
        /// <summary>
        /// 巴基斯坦
        /// </summary>        
        Pakistan = 161,
        /// <summary>
        /// 帕劳
        /// </summary>        
        Palau = 162,
        /// <summary>
        /// 巴拿马
        /// </summary>        
        Panama = 163,
        /// <summary>
        /// 巴布亚新几内亚
        /// </summary>        
        Papua_New_Guinea = 164,
        /// <summary>
        /// 巴拉圭
        /// </summary>        
        Paraguay = 165,
        /// <summary>
        /// 秘鲁
        /// </summary>        
        Peru = 166,
        /// <summary>
        /// 菲律宾
        /// </summary>        
        Philippines = 167,
        /// <summary>
        /// 皮特凯恩群岛
        /// </summary>        
        Pitcairn_Island = 168,
        /// <summary>
        /// 波兰
        /// </summary>        
        Poland = 169,
        /// <summary>
        /// 葡萄牙
        /// </summary>        
        Portugal = 170,
        /// <summary>
        /// 波多黎各
        /// </summary>        
        Puerto_Rico = 171,
        /// <summary>
        /// 卡塔尔
        /// </summary>        
        Qatar = 172,
        /// <summary>
        /// 留尼旺（岛）
        /// </summary>        
        Reunion_Island = 173,
        /// <summary>
        /// 罗马尼亚
        /// </summary>        
        Romania = 174,
        /// <summary>
        /// 俄罗斯
        /// </summary>        
        Russian_Federation = 175,
        /// <summary>
        /// 卢旺达
        /// </summary>        
        Rwanda = 176,
        /// <summary>
        /// 萨摩亚
        /// </summary>        
        Samoa = 177,
        /// <summary>
        /// 圣马力诺
        /// </summary>        
        San_Marino = 178,
        /// <summary>
        /// 圣多美和普林西比
        /// </summary>        
        Sao_Tome = 179,
        /// <summary>
        /// 沙特阿拉伯
        /// </summary>        
        Saudi_Arabia = 180,
        /// <summary>
        /// 塞内加尔
        /// </summary>        
        Senegal = 181,
        /// <summary>
        /// 塞舌尔
        /// </summary>        
        Seychelles = 182,
        /// <summary>
        /// 塞拉利昂
        /// </summary>        
        Sierra_Leone = 183,
        /// <summary>
        /// 新加坡
        /// </summary>        
        Singapore = 184,
        /// <summary>
        /// 斯洛伐克
        /// </summary>        
        Slovakia = 185,
        /// <summary>
        /// 所罗门群岛
        /// </summary>        
        Solomon_Islands = 186,
        /// <summary>
        /// 索马里
        /// </summary>        
        Somalia = 187,
        /// <summary>
        /// 南非
        /// </summary>        
        South_Africa = 188,
        /// <summary>
        /// 西班牙
        /// </summary>        
        Spain = 189,
        /// <summary>
        /// 斯里兰卡
        /// </summary>        
        Sri_Lanka = 190,
        /// <summary>
        /// 圣赫勒拿
        /// </summary>        
        St_Helena = 191,
        /// <summary>
        /// 圣基茨岛
        /// </summary>        
        St_Kitts = 192,
        /// <summary>
        /// 圣卢西亚岛
        /// </summary>        
        St_Lucia = 193,
        /// <summary>
        /// 圣皮埃尔
        /// </summary>        
        St_Pierre = 194,
        /// <summary>
        /// 圣文森特
        /// </summary>        
        St_Vincent = 195,
        /// <summary>
        /// 苏丹
        /// </summary>        
        Sudan = 196,
        /// <summary>
        /// 苏里南
        /// </summary>        
        Suriname = 197,
        /// <summary>
        /// 斯瓦尔巴群岛
        /// </summary>        
        Svalbard = 198,
        /// <summary>
        /// 斯威士兰
        /// </summary>        
        Swaziland = 199,
        /// <summary>
        /// 瑞典
        /// </summary>        
        Sweden = 200,
        /// <summary>
        /// 瑞士
        /// </summary>        
        Switzerland = 201,
        /// <summary>
        /// 叙利亚
        /// </summary>        
        Syrian_Arab_Republic = 202,
        /// <summary>
        /// 台湾
        /// </summary>        
        Taiwan = 203,
        /// <summary>
        /// 塔吉克
        /// </summary>        
        Tajikistan = 204,
        /// <summary>
        /// 坦桑尼亚
        /// </summary>        
        Tanzania = 205,
        /// <summary>
        /// 泰国
        /// </summary>        
        Thailand = 206,
        /// <summary>
        /// 多哥
        /// </summary>        
        Togo = 207,
        /// <summary>
        /// 托克劳
        /// </summary>        
        Tokelau = 208,
        /// <summary>
        /// 汤加
        /// </summary>        
        Tonga = 209,
        /// <summary>
        /// 特立尼达和多巴哥
        /// </summary>        
        Trinidad = 210,
        /// <summary>
        /// 突尼斯
        /// </summary>        
        Tunisia = 211,
        /// <summary>
        /// 土耳其
        /// </summary>        
        Turkey = 212,
        /// <summary>
        /// 土库曼
        /// </summary>        
        Turkmenistan = 213,
        /// <summary>
        /// 图瓦卢
        /// </summary>        
        Tuvalu = 214,
        /// <summary>
        /// 乌干达
        /// </summary>        
        Uganda = 215,
        /// <summary>
        /// 乌克兰
        /// </summary>        
        Ukraine = 216,
        /// <summary>
        /// 阿拉伯联合酋长国
        /// </summary>        
        United_Arab_Emirates = 217,
        /// <summary>
        /// 英国
        /// </summary>        
        United_Kingdom = 218,
        /// <summary>
        /// 美国
        /// </summary>        
        United_States = 219,
        /// <summary>
        /// 乌拉圭
        /// </summary>        
        Uruguay = 220,
        /// <summary>
        /// 乌兹别克斯坦
        /// </summary>        
        Uzbekistan = 221,
        /// <summary>
        /// 瓦努阿图
        /// </summary>        
        Vanuatu = 222,
        /// <summary>
        /// 梵蒂冈城国
        /// </summary>        
        Vatican_City_State = 223,
        /// <summary>
        /// 委内瑞拉
        /// </summary>        
        Venezuela = 224,
        /// <summary>
        /// 越南
        /// </summary>        
        Vietnam = 225,
        /// <summary>
        /// 维京群岛
        /// </summary>        
        Virgin_Islands = 226,
        /// <summary>
        /// 瓦利斯和富图纳群岛
        /// </summary>        
        Wallis = 227,
        /// <summary>
        /// 西撒哈拉
        /// </summary>        
        Western_Sahara = 228,
        /// <summary>
        /// 也门
        /// </summary>        
        Yemen = 229,
        /// <summary>
        /// 前南斯拉夫
        /// </summary>        
        Yugoslavia = 230,
        /// <summary>
        /// 扎伊尔
        /// </summary>        
        Zaire = 231,
        /// <summary>
        /// 赞比亚
        /// </summary>        
        Zambia = 232,
        /// <summary>
        /// 津巴布韦
        /// </summary>        
        Zimbabwe = 233
    }
}
