using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Selling and purchase prices of every product at ranks 1 to 30. The rank-1 purchase price is the
	/// unlock price; the rank-r purchase price is the cost of raising the product to rank r.
	/// </summary>
	public sealed class ProductGrowthRates : IGoogle2uDB
	{
		public string[] rowNames = new string[]{
			"ID_1", "ID_2", "ID_3", "ID_4", "ID_5", "ID_6", "ID_7", "ID_8", "ID_9", "ID_10", "ID_11", "ID_12", "ID_13", "ID_14", "ID_15",
			"ID_16", "ID_17", "ID_18", "ID_19", "ID_20", "ID_21", "ID_22", "ID_23", "ID_24", "ID_25", "ID_26", "ID_27", "ID_28", "ID_29", "ID_30",
			"ID_31", "ID_32", "ID_33", "ID_34", "ID_35", "ID_36", "ID_37", "ID_38", "ID_39", "ID_40", "ID_41", "ID_42", "ID_43", "ID_44", "ID_45",
			"ID_46", "ID_47", "ID_48", "ID_49", "ID_50", "ID_51", "ID_52", "ID_53", "ID_54", "ID_55", "ID_56", "ID_57", "ID_58", "ID_59", "ID_60",
			"ID_61", "ID_62", "ID_63", "ID_64", "ID_65", "ID_66", "ID_67", "ID_68", "ID_69", "ID_70", "ID_71", "ID_72", "ID_73", "ID_74", "ID_75",
			"ID_76", "ID_77", "ID_78", "ID_79", "ID_80", "ID_81", "ID_82", "ID_83", "ID_84", "ID_85", "ID_86", "ID_87", "ID_88", "ID_89", "ID_90",
			"ID_91", "ID_92", "ID_93", "ID_94", "ID_95", "ID_96", "ID_97", "ID_98", "ID_99", "ID_100", "ID_101", "ID_102", "ID_103", "ID_104", "ID_105",
			"ID_106", "ID_107", "ID_108", "ID_109", "ID_110", "ID_111", "ID_112", "ID_113", "ID_114", "ID_115", "ID_116", "ID_117", "ID_118", "ID_119", "ID_120",
			"ID_121", "ID_122", "ID_123", "ID_124", "ID_125", "ID_126", "ID_127", "ID_128", "ID_129", "ID_130", "ID_131", "ID_132", "ID_133", "ID_134", "ID_135",
			"ID_136", "ID_137", "ID_138", "ID_139", "ID_140", "ID_141", "ID_142", "ID_143", "ID_144", "ID_145", "ID_146", "ID_147", "ID_148", "ID_149", "ID_150",
			"ID_151", "ID_152", "ID_153", "ID_154", "ID_155", "ID_156", "ID_157", "ID_158", "ID_159", "ID_160", "ID_161", "ID_162", "ID_163", "ID_164", "ID_165",
			"ID_166", "ID_167", "ID_168", "ID_169", "ID_170", "ID_171", "ID_172", "ID_173", "ID_174", "ID_175", "ID_176", "ID_177", "ID_178", "ID_179", "ID_180",
			"ID_181", "ID_182", "ID_183", "ID_184", "ID_185", "ID_186", "ID_187", "ID_188", "ID_189", "ID_190", "ID_191", "ID_192", "ID_193", "ID_194", "ID_195",
			"ID_196", "ID_197", "ID_198", "ID_199", "ID_200", "ID_201", "ID_202", "ID_203", "ID_204", "ID_205", "ID_206", "ID_207", "ID_208", "ID_209", "ID_210",
			"ID_211", "ID_212", "ID_213", "ID_214", "ID_215", "ID_216", "ID_217", "ID_218", "ID_219", "ID_220", "ID_221", "ID_222", "ID_223", "ID_224", "ID_225",
			"ID_226", "ID_227", "ID_228", "ID_229", "ID_230", "ID_231", "ID_232", "ID_233", "ID_234", "ID_235", "ID_236", "ID_237", "ID_238", "ID_239", "ID_240",
			"ID_241", "ID_242", "ID_243", "ID_244", "ID_245", "ID_246", "ID_247", "ID_248", "ID_249", "ID_250", "ID_251", "ID_252", "ID_253", "ID_254", "ID_255",
			"ID_256", "ID_257", "ID_258", "ID_259", "ID_260", "ID_261", "ID_262", "ID_263", "ID_264", "ID_265", "ID_266", "ID_267", "ID_268", "ID_269", "ID_270",
			"ID_271", "ID_272", "ID_273", "ID_274", "ID_275", "ID_276", "ID_277", "ID_278", "ID_279", "ID_280", "ID_281", "ID_282", "ID_283", "ID_284", "ID_285",
			"ID_286", "ID_287", "ID_288", "ID_289", "ID_290", "ID_291", "ID_292", "ID_293", "ID_294", "ID_295", "ID_296", "ID_297", "ID_298", "ID_299", "ID_300",
			"ID_301", "ID_302", "ID_303", "ID_304", "ID_305", "ID_306", "ID_307", "ID_308", "ID_309", "ID_310", "ID_311", "ID_312", "ID_313", "ID_314", "ID_315",
			"ID_316", "ID_317", "ID_318", "ID_319", "ID_320", "ID_321", "ID_322", "ID_323", "ID_324", "ID_325", "ID_326", "ID_327", "ID_328", "ID_329", "ID_330",
			"ID_331", "ID_332", "ID_333", "ID_334", "ID_335", "ID_336", "ID_337", "ID_338", "ID_339", "ID_340", "ID_341", "ID_342", "ID_343", "ID_344", "ID_345",
			"ID_346", "ID_347", "ID_348", "ID_349", "ID_350", "ID_351", "ID_352", "ID_353", "ID_354", "ID_355", "ID_356", "ID_357", "ID_358", "ID_359", "ID_360",
			"ID_361", "ID_362", "ID_363", "ID_364", "ID_365", "ID_366", "ID_367", "ID_368", "ID_369", "ID_370", "ID_371", "ID_372", "ID_373", "ID_374", "ID_375",
			"ID_376", "ID_377", "ID_378", "ID_379", "ID_380", "ID_381", "ID_382", "ID_383", "ID_384", "ID_385", "ID_386", "ID_387", "ID_388", "ID_389", "ID_390",
			"ID_391", "ID_392", "ID_393", "ID_394", "ID_395", "ID_396", "ID_397", "ID_398", "ID_399", "ID_400", "ID_401", "ID_402", "ID_403", "ID_404", "ID_405",
			"ID_406", "ID_407", "ID_408", "ID_409", "ID_410", "ID_411", "ID_412", "ID_413", "ID_414", "ID_415", "ID_416", "ID_417", "ID_418", "ID_419", "ID_420",
			"ID_421", "ID_422", "ID_423", "ID_424", "ID_425", "ID_426", "ID_427", "ID_428", "ID_429", "ID_430", "ID_431", "ID_432", "ID_433", "ID_434", "ID_435",
			"ID_436", "ID_437", "ID_438", "ID_439", "ID_440", "ID_441", "ID_442", "ID_443", "ID_444", "ID_445", "ID_446", "ID_447", "ID_448", "ID_449", "ID_450",
			"ID_451", "ID_452", "ID_453", "ID_454", "ID_455", "ID_456", "ID_457", "ID_458", "ID_459", "ID_460", "ID_461", "ID_462", "ID_463", "ID_464", "ID_465",
			"ID_466", "ID_467", "ID_468", "ID_469", "ID_470", "ID_471", "ID_472", "ID_473", "ID_474", "ID_475", "ID_476", "ID_477", "ID_478", "ID_479", "ID_480",
			"ID_481", "ID_482", "ID_483", "ID_484", "ID_485", "ID_486", "ID_487", "ID_488", "ID_489", "ID_490", "ID_491", "ID_492", "ID_493", "ID_494", "ID_495",
			"ID_496", "ID_497", "ID_498", "ID_499", "ID_500", "ID_501", "ID_502", "ID_503", "ID_504", "ID_505", "ID_506", "ID_507", "ID_508", "ID_509", "ID_510",
			"ID_511", "ID_512", "ID_513", "ID_514", "ID_515", "ID_516", "ID_517", "ID_518", "ID_519", "ID_520", "ID_521", "ID_522", "ID_523", "ID_524", "ID_525",
			"ID_526", "ID_527", "ID_528", "ID_529", "ID_530", "ID_531", "ID_532", "ID_533", "ID_534", "ID_535", "ID_536", "ID_537", "ID_538", "ID_539", "ID_540",
			"ID_541", "ID_542", "ID_543", "ID_544", "ID_545", "ID_546", "ID_547", "ID_548", "ID_549", "ID_550", "ID_551", "ID_552", "ID_553", "ID_554", "ID_555",
			"ID_556", "ID_557", "ID_558", "ID_559", "ID_560", "ID_561", "ID_562", "ID_563", "ID_564", "ID_565", "ID_566", "ID_567", "ID_568", "ID_569", "ID_570",
			"ID_571", "ID_572", "ID_573", "ID_574", "ID_575", "ID_576", "ID_577", "ID_578", "ID_579", "ID_580", "ID_581", "ID_582", "ID_583", "ID_584", "ID_585",
			"ID_586", "ID_587", "ID_588", "ID_589", "ID_590", "ID_591", "ID_592", "ID_593", "ID_594", "ID_595", "ID_596", "ID_597", "ID_598", "ID_599", "ID_600",
			"ID_601", "ID_602", "ID_603", "ID_604", "ID_605", "ID_606", "ID_607", "ID_608", "ID_609", "ID_610", "ID_611", "ID_612", "ID_613", "ID_614", "ID_615",
			"ID_616", "ID_617", "ID_618", "ID_619", "ID_620", "ID_621", "ID_622", "ID_623", "ID_624", "ID_625", "ID_626", "ID_627", "ID_628", "ID_629", "ID_630",
			"ID_631", "ID_632", "ID_633", "ID_634", "ID_635", "ID_636", "ID_637", "ID_638", "ID_639", "ID_640", "ID_641", "ID_642", "ID_643", "ID_644", "ID_645",
			"ID_646", "ID_647", "ID_648", "ID_649", "ID_650", "ID_651", "ID_652", "ID_653", "ID_654", "ID_655", "ID_656", "ID_657", "ID_658", "ID_659", "ID_660",
			"ID_661", "ID_662", "ID_663", "ID_664", "ID_665", "ID_666", "ID_667", "ID_668", "ID_669", "ID_670", "ID_671", "ID_672", "ID_673", "ID_674", "ID_675",
			"ID_676", "ID_677", "ID_678", "ID_679", "ID_680", "ID_681", "ID_682", "ID_683", "ID_684", "ID_685", "ID_686", "ID_687", "ID_688", "ID_689", "ID_690",
			"ID_691", "ID_692", "ID_693", "ID_694", "ID_695", "ID_696", "ID_697", "ID_698", "ID_699", "ID_700", "ID_701", "ID_702", "ID_703", "ID_704", "ID_705",
			"ID_706", "ID_707", "ID_708", "ID_709", "ID_710", "ID_711", "ID_712", "ID_713", "ID_714", "ID_715", "ID_716", "ID_717", "ID_718", "ID_719", "ID_720",
		};
		public List<ProductGrowthRatesRow> Rows = new List<ProductGrowthRatesRow>();
		public enum rowIds
		{
			ID_1, ID_2, ID_3, ID_4, ID_5, ID_6, ID_7, ID_8, ID_9, ID_10, ID_11, ID_12, ID_13, ID_14, ID_15,
			ID_16, ID_17, ID_18, ID_19, ID_20, ID_21, ID_22, ID_23, ID_24, ID_25, ID_26, ID_27, ID_28, ID_29, ID_30,
			ID_31, ID_32, ID_33, ID_34, ID_35, ID_36, ID_37, ID_38, ID_39, ID_40, ID_41, ID_42, ID_43, ID_44, ID_45,
			ID_46, ID_47, ID_48, ID_49, ID_50, ID_51, ID_52, ID_53, ID_54, ID_55, ID_56, ID_57, ID_58, ID_59, ID_60,
			ID_61, ID_62, ID_63, ID_64, ID_65, ID_66, ID_67, ID_68, ID_69, ID_70, ID_71, ID_72, ID_73, ID_74, ID_75,
			ID_76, ID_77, ID_78, ID_79, ID_80, ID_81, ID_82, ID_83, ID_84, ID_85, ID_86, ID_87, ID_88, ID_89, ID_90,
			ID_91, ID_92, ID_93, ID_94, ID_95, ID_96, ID_97, ID_98, ID_99, ID_100, ID_101, ID_102, ID_103, ID_104, ID_105,
			ID_106, ID_107, ID_108, ID_109, ID_110, ID_111, ID_112, ID_113, ID_114, ID_115, ID_116, ID_117, ID_118, ID_119, ID_120,
			ID_121, ID_122, ID_123, ID_124, ID_125, ID_126, ID_127, ID_128, ID_129, ID_130, ID_131, ID_132, ID_133, ID_134, ID_135,
			ID_136, ID_137, ID_138, ID_139, ID_140, ID_141, ID_142, ID_143, ID_144, ID_145, ID_146, ID_147, ID_148, ID_149, ID_150,
			ID_151, ID_152, ID_153, ID_154, ID_155, ID_156, ID_157, ID_158, ID_159, ID_160, ID_161, ID_162, ID_163, ID_164, ID_165,
			ID_166, ID_167, ID_168, ID_169, ID_170, ID_171, ID_172, ID_173, ID_174, ID_175, ID_176, ID_177, ID_178, ID_179, ID_180,
			ID_181, ID_182, ID_183, ID_184, ID_185, ID_186, ID_187, ID_188, ID_189, ID_190, ID_191, ID_192, ID_193, ID_194, ID_195,
			ID_196, ID_197, ID_198, ID_199, ID_200, ID_201, ID_202, ID_203, ID_204, ID_205, ID_206, ID_207, ID_208, ID_209, ID_210,
			ID_211, ID_212, ID_213, ID_214, ID_215, ID_216, ID_217, ID_218, ID_219, ID_220, ID_221, ID_222, ID_223, ID_224, ID_225,
			ID_226, ID_227, ID_228, ID_229, ID_230, ID_231, ID_232, ID_233, ID_234, ID_235, ID_236, ID_237, ID_238, ID_239, ID_240,
			ID_241, ID_242, ID_243, ID_244, ID_245, ID_246, ID_247, ID_248, ID_249, ID_250, ID_251, ID_252, ID_253, ID_254, ID_255,
			ID_256, ID_257, ID_258, ID_259, ID_260, ID_261, ID_262, ID_263, ID_264, ID_265, ID_266, ID_267, ID_268, ID_269, ID_270,
			ID_271, ID_272, ID_273, ID_274, ID_275, ID_276, ID_277, ID_278, ID_279, ID_280, ID_281, ID_282, ID_283, ID_284, ID_285,
			ID_286, ID_287, ID_288, ID_289, ID_290, ID_291, ID_292, ID_293, ID_294, ID_295, ID_296, ID_297, ID_298, ID_299, ID_300,
			ID_301, ID_302, ID_303, ID_304, ID_305, ID_306, ID_307, ID_308, ID_309, ID_310, ID_311, ID_312, ID_313, ID_314, ID_315,
			ID_316, ID_317, ID_318, ID_319, ID_320, ID_321, ID_322, ID_323, ID_324, ID_325, ID_326, ID_327, ID_328, ID_329, ID_330,
			ID_331, ID_332, ID_333, ID_334, ID_335, ID_336, ID_337, ID_338, ID_339, ID_340, ID_341, ID_342, ID_343, ID_344, ID_345,
			ID_346, ID_347, ID_348, ID_349, ID_350, ID_351, ID_352, ID_353, ID_354, ID_355, ID_356, ID_357, ID_358, ID_359, ID_360,
			ID_361, ID_362, ID_363, ID_364, ID_365, ID_366, ID_367, ID_368, ID_369, ID_370, ID_371, ID_372, ID_373, ID_374, ID_375,
			ID_376, ID_377, ID_378, ID_379, ID_380, ID_381, ID_382, ID_383, ID_384, ID_385, ID_386, ID_387, ID_388, ID_389, ID_390,
			ID_391, ID_392, ID_393, ID_394, ID_395, ID_396, ID_397, ID_398, ID_399, ID_400, ID_401, ID_402, ID_403, ID_404, ID_405,
			ID_406, ID_407, ID_408, ID_409, ID_410, ID_411, ID_412, ID_413, ID_414, ID_415, ID_416, ID_417, ID_418, ID_419, ID_420,
			ID_421, ID_422, ID_423, ID_424, ID_425, ID_426, ID_427, ID_428, ID_429, ID_430, ID_431, ID_432, ID_433, ID_434, ID_435,
			ID_436, ID_437, ID_438, ID_439, ID_440, ID_441, ID_442, ID_443, ID_444, ID_445, ID_446, ID_447, ID_448, ID_449, ID_450,
			ID_451, ID_452, ID_453, ID_454, ID_455, ID_456, ID_457, ID_458, ID_459, ID_460, ID_461, ID_462, ID_463, ID_464, ID_465,
			ID_466, ID_467, ID_468, ID_469, ID_470, ID_471, ID_472, ID_473, ID_474, ID_475, ID_476, ID_477, ID_478, ID_479, ID_480,
			ID_481, ID_482, ID_483, ID_484, ID_485, ID_486, ID_487, ID_488, ID_489, ID_490, ID_491, ID_492, ID_493, ID_494, ID_495,
			ID_496, ID_497, ID_498, ID_499, ID_500, ID_501, ID_502, ID_503, ID_504, ID_505, ID_506, ID_507, ID_508, ID_509, ID_510,
			ID_511, ID_512, ID_513, ID_514, ID_515, ID_516, ID_517, ID_518, ID_519, ID_520, ID_521, ID_522, ID_523, ID_524, ID_525,
			ID_526, ID_527, ID_528, ID_529, ID_530, ID_531, ID_532, ID_533, ID_534, ID_535, ID_536, ID_537, ID_538, ID_539, ID_540,
			ID_541, ID_542, ID_543, ID_544, ID_545, ID_546, ID_547, ID_548, ID_549, ID_550, ID_551, ID_552, ID_553, ID_554, ID_555,
			ID_556, ID_557, ID_558, ID_559, ID_560, ID_561, ID_562, ID_563, ID_564, ID_565, ID_566, ID_567, ID_568, ID_569, ID_570,
			ID_571, ID_572, ID_573, ID_574, ID_575, ID_576, ID_577, ID_578, ID_579, ID_580, ID_581, ID_582, ID_583, ID_584, ID_585,
			ID_586, ID_587, ID_588, ID_589, ID_590, ID_591, ID_592, ID_593, ID_594, ID_595, ID_596, ID_597, ID_598, ID_599, ID_600,
			ID_601, ID_602, ID_603, ID_604, ID_605, ID_606, ID_607, ID_608, ID_609, ID_610, ID_611, ID_612, ID_613, ID_614, ID_615,
			ID_616, ID_617, ID_618, ID_619, ID_620, ID_621, ID_622, ID_623, ID_624, ID_625, ID_626, ID_627, ID_628, ID_629, ID_630,
			ID_631, ID_632, ID_633, ID_634, ID_635, ID_636, ID_637, ID_638, ID_639, ID_640, ID_641, ID_642, ID_643, ID_644, ID_645,
			ID_646, ID_647, ID_648, ID_649, ID_650, ID_651, ID_652, ID_653, ID_654, ID_655, ID_656, ID_657, ID_658, ID_659, ID_660,
			ID_661, ID_662, ID_663, ID_664, ID_665, ID_666, ID_667, ID_668, ID_669, ID_670, ID_671, ID_672, ID_673, ID_674, ID_675,
			ID_676, ID_677, ID_678, ID_679, ID_680, ID_681, ID_682, ID_683, ID_684, ID_685, ID_686, ID_687, ID_688, ID_689, ID_690,
			ID_691, ID_692, ID_693, ID_694, ID_695, ID_696, ID_697, ID_698, ID_699, ID_700, ID_701, ID_702, ID_703, ID_704, ID_705,
			ID_706, ID_707, ID_708, ID_709, ID_710, ID_711, ID_712, ID_713, ID_714, ID_715, ID_716, ID_717, ID_718, ID_719, ID_720,
		}
		private ProductGrowthRates()
		{
			Rows.Add(new ProductGrowthRatesRow("ID_1", "1", "1", "150", "1000"));
			Rows.Add(new ProductGrowthRatesRow("ID_2", "1", "2", "173", "1200"));
			Rows.Add(new ProductGrowthRatesRow("ID_3", "1", "3", "198", "1500"));
			Rows.Add(new ProductGrowthRatesRow("ID_4", "1", "4", "228", "1880"));
			Rows.Add(new ProductGrowthRatesRow("ID_5", "1", "5", "262", "2340"));
			Rows.Add(new ProductGrowthRatesRow("ID_6", "1", "6", "302", "2930"));
			Rows.Add(new ProductGrowthRatesRow("ID_7", "1", "7", "347", "3660"));
			Rows.Add(new ProductGrowthRatesRow("ID_8", "1", "8", "399", "4580"));
			Rows.Add(new ProductGrowthRatesRow("ID_9", "1", "9", "459", "5720"));
			Rows.Add(new ProductGrowthRatesRow("ID_10", "1", "10", "528", "7150"));
			Rows.Add(new ProductGrowthRatesRow("ID_11", "1", "11", "607", "8940"));
			Rows.Add(new ProductGrowthRatesRow("ID_12", "1", "12", "698", "11200"));
			Rows.Add(new ProductGrowthRatesRow("ID_13", "1", "13", "803", "14000"));
			Rows.Add(new ProductGrowthRatesRow("ID_14", "1", "14", "923", "17500"));
			Rows.Add(new ProductGrowthRatesRow("ID_15", "1", "15", "1060", "21800"));
			Rows.Add(new ProductGrowthRatesRow("ID_16", "1", "16", "1220", "27300"));
			Rows.Add(new ProductGrowthRatesRow("ID_17", "1", "17", "1400", "34100"));
			Rows.Add(new ProductGrowthRatesRow("ID_18", "1", "18", "1610", "42600"));
			Rows.Add(new ProductGrowthRatesRow("ID_19", "1", "19", "1860", "53300"));
			Rows.Add(new ProductGrowthRatesRow("ID_20", "1", "20", "2130", "66600"));
			Rows.Add(new ProductGrowthRatesRow("ID_21", "1", "21", "2450", "83300"));
			Rows.Add(new ProductGrowthRatesRow("ID_22", "1", "22", "2820", "104000"));
			Rows.Add(new ProductGrowthRatesRow("ID_23", "1", "23", "3250", "130000"));
			Rows.Add(new ProductGrowthRatesRow("ID_24", "1", "24", "3730", "163000"));
			Rows.Add(new ProductGrowthRatesRow("ID_25", "1", "25", "4290", "203000"));
			Rows.Add(new ProductGrowthRatesRow("ID_26", "1", "26", "4940", "254000"));
			Rows.Add(new ProductGrowthRatesRow("ID_27", "1", "27", "5680", "318000"));
			Rows.Add(new ProductGrowthRatesRow("ID_28", "1", "28", "6530", "397000"));
			Rows.Add(new ProductGrowthRatesRow("ID_29", "1", "29", "7510", "496000"));
			Rows.Add(new ProductGrowthRatesRow("ID_30", "1", "30", "8640", "620000"));
			Rows.Add(new ProductGrowthRatesRow("ID_31", "2", "1", "200", "1500"));
			Rows.Add(new ProductGrowthRatesRow("ID_32", "2", "2", "230", "1600"));
			Rows.Add(new ProductGrowthRatesRow("ID_33", "2", "3", "264", "2000"));
			Rows.Add(new ProductGrowthRatesRow("ID_34", "2", "4", "304", "2500"));
			Rows.Add(new ProductGrowthRatesRow("ID_35", "2", "5", "350", "3130"));
			Rows.Add(new ProductGrowthRatesRow("ID_36", "2", "6", "402", "3910"));
			Rows.Add(new ProductGrowthRatesRow("ID_37", "2", "7", "463", "4880"));
			Rows.Add(new ProductGrowthRatesRow("ID_38", "2", "8", "532", "6100"));
			Rows.Add(new ProductGrowthRatesRow("ID_39", "2", "9", "612", "7630"));
			Rows.Add(new ProductGrowthRatesRow("ID_40", "2", "10", "704", "9540"));
			Rows.Add(new ProductGrowthRatesRow("ID_41", "2", "11", "809", "11900"));
			Rows.Add(new ProductGrowthRatesRow("ID_42", "2", "12", "930", "14900"));
			Rows.Add(new ProductGrowthRatesRow("ID_43", "2", "13", "1070", "18600"));
			Rows.Add(new ProductGrowthRatesRow("ID_44", "2", "14", "1230", "23300"));
			Rows.Add(new ProductGrowthRatesRow("ID_45", "2", "15", "1420", "29100"));
			Rows.Add(new ProductGrowthRatesRow("ID_46", "2", "16", "1630", "36400"));
			Rows.Add(new ProductGrowthRatesRow("ID_47", "2", "17", "1870", "45500"));
			Rows.Add(new ProductGrowthRatesRow("ID_48", "2", "18", "2150", "56800"));
			Rows.Add(new ProductGrowthRatesRow("ID_49", "2", "19", "2480", "71100"));
			Rows.Add(new ProductGrowthRatesRow("ID_50", "2", "20", "2850", "88800"));
			Rows.Add(new ProductGrowthRatesRow("ID_51", "2", "21", "3270", "111000"));
			Rows.Add(new ProductGrowthRatesRow("ID_52", "2", "22", "3760", "139000"));
			Rows.Add(new ProductGrowthRatesRow("ID_53", "2", "23", "4330", "173000"));
			Rows.Add(new ProductGrowthRatesRow("ID_54", "2", "24", "4980", "217000"));
			Rows.Add(new ProductGrowthRatesRow("ID_55", "2", "25", "5730", "271000"));
			Rows.Add(new ProductGrowthRatesRow("ID_56", "2", "26", "6580", "339000"));
			Rows.Add(new ProductGrowthRatesRow("ID_57", "2", "27", "7570", "424000"));
			Rows.Add(new ProductGrowthRatesRow("ID_58", "2", "28", "8710", "529000"));
			Rows.Add(new ProductGrowthRatesRow("ID_59", "2", "29", "10000", "662000"));
			Rows.Add(new ProductGrowthRatesRow("ID_60", "2", "30", "11500", "827000"));
			Rows.Add(new ProductGrowthRatesRow("ID_61", "3", "1", "300", "5000"));
			Rows.Add(new ProductGrowthRatesRow("ID_62", "3", "2", "345", "2400"));
			Rows.Add(new ProductGrowthRatesRow("ID_63", "3", "3", "397", "3000"));
			Rows.Add(new ProductGrowthRatesRow("ID_64", "3", "4", "456", "3750"));
			Rows.Add(new ProductGrowthRatesRow("ID_65", "3", "5", "525", "4690"));
			Rows.Add(new ProductGrowthRatesRow("ID_66", "3", "6", "603", "5860"));
			Rows.Add(new ProductGrowthRatesRow("ID_67", "3", "7", "694", "7320"));
			Rows.Add(new ProductGrowthRatesRow("ID_68", "3", "8", "798", "9160"));
			Rows.Add(new ProductGrowthRatesRow("ID_69", "3", "9", "918", "11400"));
			Rows.Add(new ProductGrowthRatesRow("ID_70", "3", "10", "1060", "14300"));
			Rows.Add(new ProductGrowthRatesRow("ID_71", "3", "11", "1210", "17900"));
			Rows.Add(new ProductGrowthRatesRow("ID_72", "3", "12", "1400", "22400"));
			Rows.Add(new ProductGrowthRatesRow("ID_73", "3", "13", "1610", "27900"));
			Rows.Add(new ProductGrowthRatesRow("ID_74", "3", "14", "1850", "34900"));
			Rows.Add(new ProductGrowthRatesRow("ID_75", "3", "15", "2120", "43700"));
			Rows.Add(new ProductGrowthRatesRow("ID_76", "3", "16", "2440", "54600"));
			Rows.Add(new ProductGrowthRatesRow("ID_77", "3", "17", "2810", "68200"));
			Rows.Add(new ProductGrowthRatesRow("ID_78", "3", "18", "3230", "85300"));
			Rows.Add(new ProductGrowthRatesRow("ID_79", "3", "19", "3710", "107000"));
			Rows.Add(new ProductGrowthRatesRow("ID_80", "3", "20", "4270", "133000"));
			Rows.Add(new ProductGrowthRatesRow("ID_81", "3", "21", "4910", "167000"));
			Rows.Add(new ProductGrowthRatesRow("ID_82", "3", "22", "5650", "208000"));
			Rows.Add(new ProductGrowthRatesRow("ID_83", "3", "23", "6490", "260000"));
			Rows.Add(new ProductGrowthRatesRow("ID_84", "3", "24", "7470", "325000"));
			Rows.Add(new ProductGrowthRatesRow("ID_85", "3", "25", "8590", "407000"));
			Rows.Add(new ProductGrowthRatesRow("ID_86", "3", "26", "9880", "508000"));
			Rows.Add(new ProductGrowthRatesRow("ID_87", "3", "27", "11400", "635000"));
			Rows.Add(new ProductGrowthRatesRow("ID_88", "3", "28", "13100", "794000"));
			Rows.Add(new ProductGrowthRatesRow("ID_89", "3", "29", "15000", "993000"));
			Rows.Add(new ProductGrowthRatesRow("ID_90", "3", "30", "17300", "1240000"));
			Rows.Add(new ProductGrowthRatesRow("ID_91", "4", "1", "600", "30000"));
			Rows.Add(new ProductGrowthRatesRow("ID_92", "4", "2", "690", "4800"));
			Rows.Add(new ProductGrowthRatesRow("ID_93", "4", "3", "793", "6000"));
			Rows.Add(new ProductGrowthRatesRow("ID_94", "4", "4", "913", "7500"));
			Rows.Add(new ProductGrowthRatesRow("ID_95", "4", "5", "1050", "9380"));
			Rows.Add(new ProductGrowthRatesRow("ID_96", "4", "6", "1210", "11700"));
			Rows.Add(new ProductGrowthRatesRow("ID_97", "4", "7", "1390", "14600"));
			Rows.Add(new ProductGrowthRatesRow("ID_98", "4", "8", "1600", "18300"));
			Rows.Add(new ProductGrowthRatesRow("ID_99", "4", "9", "1840", "22900"));
			Rows.Add(new ProductGrowthRatesRow("ID_100", "4", "10", "2110", "28600"));
			Rows.Add(new ProductGrowthRatesRow("ID_101", "4", "11", "2430", "35800"));
			Rows.Add(new ProductGrowthRatesRow("ID_102", "4", "12", "2790", "44700"));
			Rows.Add(new ProductGrowthRatesRow("ID_103", "4", "13", "3210", "55900"));
			Rows.Add(new ProductGrowthRatesRow("ID_104", "4", "14", "3690", "69800"));
			Rows.Add(new ProductGrowthRatesRow("ID_105", "4", "15", "4250", "87300"));
			Rows.Add(new ProductGrowthRatesRow("ID_106", "4", "16", "4880", "109000"));
			Rows.Add(new ProductGrowthRatesRow("ID_107", "4", "17", "5610", "136000"));
			Rows.Add(new ProductGrowthRatesRow("ID_108", "4", "18", "6460", "171000"));
			Rows.Add(new ProductGrowthRatesRow("ID_109", "4", "19", "7430", "213000"));
			Rows.Add(new ProductGrowthRatesRow("ID_110", "4", "20", "8540", "266000"));
			Rows.Add(new ProductGrowthRatesRow("ID_111", "4", "21", "9820", "333000"));
			Rows.Add(new ProductGrowthRatesRow("ID_112", "4", "22", "11300", "416000"));
			Rows.Add(new ProductGrowthRatesRow("ID_113", "4", "23", "13000", "520000"));
			Rows.Add(new ProductGrowthRatesRow("ID_114", "4", "24", "14900", "651000"));
			Rows.Add(new ProductGrowthRatesRow("ID_115", "4", "25", "17200", "813000"));
			Rows.Add(new ProductGrowthRatesRow("ID_116", "4", "26", "19800", "1020000"));
			Rows.Add(new ProductGrowthRatesRow("ID_117", "4", "27", "22700", "1270000"));
			Rows.Add(new ProductGrowthRatesRow("ID_118", "4", "28", "26100", "1590000"));
			Rows.Add(new ProductGrowthRatesRow("ID_119", "4", "29", "30000", "1990000"));
			Rows.Add(new ProductGrowthRatesRow("ID_120", "4", "30", "34500", "2480000"));
			Rows.Add(new ProductGrowthRatesRow("ID_121", "5", "1", "800", "40000"));
			Rows.Add(new ProductGrowthRatesRow("ID_122", "5", "2", "920", "6400"));
			Rows.Add(new ProductGrowthRatesRow("ID_123", "5", "3", "1060", "8000"));
			Rows.Add(new ProductGrowthRatesRow("ID_124", "5", "4", "1220", "10000"));
			Rows.Add(new ProductGrowthRatesRow("ID_125", "5", "5", "1400", "12500"));
			Rows.Add(new ProductGrowthRatesRow("ID_126", "5", "6", "1610", "15600"));
			Rows.Add(new ProductGrowthRatesRow("ID_127", "5", "7", "1850", "19500"));
			Rows.Add(new ProductGrowthRatesRow("ID_128", "5", "8", "2130", "24400"));
			Rows.Add(new ProductGrowthRatesRow("ID_129", "5", "9", "2450", "30500"));
			Rows.Add(new ProductGrowthRatesRow("ID_130", "5", "10", "2810", "38100"));
			Rows.Add(new ProductGrowthRatesRow("ID_131", "5", "11", "3240", "47700"));
			Rows.Add(new ProductGrowthRatesRow("ID_132", "5", "12", "3720", "59600"));
			Rows.Add(new ProductGrowthRatesRow("ID_133", "5", "13", "4280", "74500"));
			Rows.Add(new ProductGrowthRatesRow("ID_134", "5", "14", "4920", "93100"));
			Rows.Add(new ProductGrowthRatesRow("ID_135", "5", "15", "5660", "116000"));
			Rows.Add(new ProductGrowthRatesRow("ID_136", "5", "16", "6510", "146000"));
			Rows.Add(new ProductGrowthRatesRow("ID_137", "5", "17", "7490", "182000"));
			Rows.Add(new ProductGrowthRatesRow("ID_138", "5", "18", "8610", "227000"));
			Rows.Add(new ProductGrowthRatesRow("ID_139", "5", "19", "9900", "284000"));
			Rows.Add(new ProductGrowthRatesRow("ID_140", "5", "20", "11400", "355000"));
			Rows.Add(new ProductGrowthRatesRow("ID_141", "5", "21", "13100", "444000"));
			Rows.Add(new ProductGrowthRatesRow("ID_142", "5", "22", "15100", "555000"));
			Rows.Add(new ProductGrowthRatesRow("ID_143", "5", "23", "17300", "694000"));
			Rows.Add(new ProductGrowthRatesRow("ID_144", "5", "24", "19900", "867000"));
			Rows.Add(new ProductGrowthRatesRow("ID_145", "5", "25", "22900", "1080000"));
			Rows.Add(new ProductGrowthRatesRow("ID_146", "5", "26", "26300", "1360000"));
			Rows.Add(new ProductGrowthRatesRow("ID_147", "5", "27", "30300", "1690000"));
			Rows.Add(new ProductGrowthRatesRow("ID_148", "5", "28", "34800", "2120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_149", "5", "29", "40100", "2650000"));
			Rows.Add(new ProductGrowthRatesRow("ID_150", "5", "30", "46100", "3310000"));
			Rows.Add(new ProductGrowthRatesRow("ID_151", "6", "1", "1000", "50000"));
			Rows.Add(new ProductGrowthRatesRow("ID_152", "6", "2", "1150", "8000"));
			Rows.Add(new ProductGrowthRatesRow("ID_153", "6", "3", "1320", "10000"));
			Rows.Add(new ProductGrowthRatesRow("ID_154", "6", "4", "1520", "12500"));
			Rows.Add(new ProductGrowthRatesRow("ID_155", "6", "5", "1750", "15600"));
			Rows.Add(new ProductGrowthRatesRow("ID_156", "6", "6", "2010", "19500"));
			Rows.Add(new ProductGrowthRatesRow("ID_157", "6", "7", "2310", "24400"));
			Rows.Add(new ProductGrowthRatesRow("ID_158", "6", "8", "2660", "30500"));
			Rows.Add(new ProductGrowthRatesRow("ID_159", "6", "9", "3060", "38100"));
			Rows.Add(new ProductGrowthRatesRow("ID_160", "6", "10", "3520", "47700"));
			Rows.Add(new ProductGrowthRatesRow("ID_161", "6", "11", "4050", "59600"));
			Rows.Add(new ProductGrowthRatesRow("ID_162", "6", "12", "4650", "74500"));
			Rows.Add(new ProductGrowthRatesRow("ID_163", "6", "13", "5350", "93100"));
			Rows.Add(new ProductGrowthRatesRow("ID_164", "6", "14", "6150", "116000"));
			Rows.Add(new ProductGrowthRatesRow("ID_165", "6", "15", "7080", "146000"));
			Rows.Add(new ProductGrowthRatesRow("ID_166", "6", "16", "8140", "182000"));
			Rows.Add(new ProductGrowthRatesRow("ID_167", "6", "17", "9360", "227000"));
			Rows.Add(new ProductGrowthRatesRow("ID_168", "6", "18", "10800", "284000"));
			Rows.Add(new ProductGrowthRatesRow("ID_169", "6", "19", "12400", "355000"));
			Rows.Add(new ProductGrowthRatesRow("ID_170", "6", "20", "14200", "444000"));
			Rows.Add(new ProductGrowthRatesRow("ID_171", "6", "21", "16400", "555000"));
			Rows.Add(new ProductGrowthRatesRow("ID_172", "6", "22", "18800", "694000"));
			Rows.Add(new ProductGrowthRatesRow("ID_173", "6", "23", "21600", "867000"));
			Rows.Add(new ProductGrowthRatesRow("ID_174", "6", "24", "24900", "1080000"));
			Rows.Add(new ProductGrowthRatesRow("ID_175", "6", "25", "28600", "1360000"));
			Rows.Add(new ProductGrowthRatesRow("ID_176", "6", "26", "32900", "1690000"));
			Rows.Add(new ProductGrowthRatesRow("ID_177", "6", "27", "37900", "2120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_178", "6", "28", "43500", "2650000"));
			Rows.Add(new ProductGrowthRatesRow("ID_179", "6", "29", "50100", "3310000"));
			Rows.Add(new ProductGrowthRatesRow("ID_180", "6", "30", "57600", "4140000"));
			Rows.Add(new ProductGrowthRatesRow("ID_181", "7", "1", "1200", "60000"));
			Rows.Add(new ProductGrowthRatesRow("ID_182", "7", "2", "1380", "9600"));
			Rows.Add(new ProductGrowthRatesRow("ID_183", "7", "3", "1590", "12000"));
			Rows.Add(new ProductGrowthRatesRow("ID_184", "7", "4", "1830", "15000"));
			Rows.Add(new ProductGrowthRatesRow("ID_185", "7", "5", "2100", "18800"));
			Rows.Add(new ProductGrowthRatesRow("ID_186", "7", "6", "2410", "23400"));
			Rows.Add(new ProductGrowthRatesRow("ID_187", "7", "7", "2780", "29300"));
			Rows.Add(new ProductGrowthRatesRow("ID_188", "7", "8", "3190", "36600"));
			Rows.Add(new ProductGrowthRatesRow("ID_189", "7", "9", "3670", "45800"));
			Rows.Add(new ProductGrowthRatesRow("ID_190", "7", "10", "4220", "57200"));
			Rows.Add(new ProductGrowthRatesRow("ID_191", "7", "11", "4850", "71500"));
			Rows.Add(new ProductGrowthRatesRow("ID_192", "7", "12", "5580", "89400"));
			Rows.Add(new ProductGrowthRatesRow("ID_193", "7", "13", "6420", "112000"));
			Rows.Add(new ProductGrowthRatesRow("ID_194", "7", "14", "7380", "140000"));
			Rows.Add(new ProductGrowthRatesRow("ID_195", "7", "15", "8490", "175000"));
			Rows.Add(new ProductGrowthRatesRow("ID_196", "7", "16", "9760", "218000"));
			Rows.Add(new ProductGrowthRatesRow("ID_197", "7", "17", "11200", "273000"));
			Rows.Add(new ProductGrowthRatesRow("ID_198", "7", "18", "12900", "341000"));
			Rows.Add(new ProductGrowthRatesRow("ID_199", "7", "19", "14900", "426000"));
			Rows.Add(new ProductGrowthRatesRow("ID_200", "7", "20", "17100", "533000"));
			Rows.Add(new ProductGrowthRatesRow("ID_201", "7", "21", "19600", "666000"));
			Rows.Add(new ProductGrowthRatesRow("ID_202", "7", "22", "22600", "833000"));
			Rows.Add(new ProductGrowthRatesRow("ID_203", "7", "23", "26000", "1040000"));
			Rows.Add(new ProductGrowthRatesRow("ID_204", "7", "24", "29900", "1300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_205", "7", "25", "34400", "1630000"));
			Rows.Add(new ProductGrowthRatesRow("ID_206", "7", "26", "39500", "2030000"));
			Rows.Add(new ProductGrowthRatesRow("ID_207", "7", "27", "45400", "2540000"));
			Rows.Add(new ProductGrowthRatesRow("ID_208", "7", "28", "52200", "3180000"));
			Rows.Add(new ProductGrowthRatesRow("ID_209", "7", "29", "60100", "3970000"));
			Rows.Add(new ProductGrowthRatesRow("ID_210", "7", "30", "69100", "4960000"));
			Rows.Add(new ProductGrowthRatesRow("ID_211", "8", "1", "3000", "600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_212", "8", "2", "3450", "24000"));
			Rows.Add(new ProductGrowthRatesRow("ID_213", "8", "3", "3970", "30000"));
			Rows.Add(new ProductGrowthRatesRow("ID_214", "8", "4", "4560", "37500"));
			Rows.Add(new ProductGrowthRatesRow("ID_215", "8", "5", "5250", "46900"));
			Rows.Add(new ProductGrowthRatesRow("ID_216", "8", "6", "6030", "58600"));
			Rows.Add(new ProductGrowthRatesRow("ID_217", "8", "7", "6940", "73200"));
			Rows.Add(new ProductGrowthRatesRow("ID_218", "8", "8", "7980", "91600"));
			Rows.Add(new ProductGrowthRatesRow("ID_219", "8", "9", "9180", "114000"));
			Rows.Add(new ProductGrowthRatesRow("ID_220", "8", "10", "10600", "143000"));
			Rows.Add(new ProductGrowthRatesRow("ID_221", "8", "11", "12100", "179000"));
			Rows.Add(new ProductGrowthRatesRow("ID_222", "8", "12", "14000", "224000"));
			Rows.Add(new ProductGrowthRatesRow("ID_223", "8", "13", "16100", "279000"));
			Rows.Add(new ProductGrowthRatesRow("ID_224", "8", "14", "18500", "349000"));
			Rows.Add(new ProductGrowthRatesRow("ID_225", "8", "15", "21200", "437000"));
			Rows.Add(new ProductGrowthRatesRow("ID_226", "8", "16", "24400", "546000"));
			Rows.Add(new ProductGrowthRatesRow("ID_227", "8", "17", "28100", "682000"));
			Rows.Add(new ProductGrowthRatesRow("ID_228", "8", "18", "32300", "853000"));
			Rows.Add(new ProductGrowthRatesRow("ID_229", "8", "19", "37100", "1070000"));
			Rows.Add(new ProductGrowthRatesRow("ID_230", "8", "20", "42700", "1330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_231", "8", "21", "49100", "1670000"));
			Rows.Add(new ProductGrowthRatesRow("ID_232", "8", "22", "56500", "2080000"));
			Rows.Add(new ProductGrowthRatesRow("ID_233", "8", "23", "64900", "2600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_234", "8", "24", "74700", "3250000"));
			Rows.Add(new ProductGrowthRatesRow("ID_235", "8", "25", "85900", "4070000"));
			Rows.Add(new ProductGrowthRatesRow("ID_236", "8", "26", "98800", "5080000"));
			Rows.Add(new ProductGrowthRatesRow("ID_237", "8", "27", "114000", "6350000"));
			Rows.Add(new ProductGrowthRatesRow("ID_238", "8", "28", "131000", "7940000"));
			Rows.Add(new ProductGrowthRatesRow("ID_239", "8", "29", "150000", "9930000"));
			Rows.Add(new ProductGrowthRatesRow("ID_240", "8", "30", "173000", "12400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_241", "9", "1", "3500", "700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_242", "9", "2", "4020", "28000"));
			Rows.Add(new ProductGrowthRatesRow("ID_243", "9", "3", "4630", "35000"));
			Rows.Add(new ProductGrowthRatesRow("ID_244", "9", "4", "5320", "43800"));
			Rows.Add(new ProductGrowthRatesRow("ID_245", "9", "5", "6120", "54700"));
			Rows.Add(new ProductGrowthRatesRow("ID_246", "9", "6", "7040", "68400"));
			Rows.Add(new ProductGrowthRatesRow("ID_247", "9", "7", "8100", "85400"));
			Rows.Add(new ProductGrowthRatesRow("ID_248", "9", "8", "9310", "107000"));
			Rows.Add(new ProductGrowthRatesRow("ID_249", "9", "9", "10700", "134000"));
			Rows.Add(new ProductGrowthRatesRow("ID_250", "9", "10", "12300", "167000"));
			Rows.Add(new ProductGrowthRatesRow("ID_251", "9", "11", "14200", "209000"));
			Rows.Add(new ProductGrowthRatesRow("ID_252", "9", "12", "16300", "261000"));
			Rows.Add(new ProductGrowthRatesRow("ID_253", "9", "13", "18700", "326000"));
			Rows.Add(new ProductGrowthRatesRow("ID_254", "9", "14", "21500", "407000"));
			Rows.Add(new ProductGrowthRatesRow("ID_255", "9", "15", "24800", "509000"));
			Rows.Add(new ProductGrowthRatesRow("ID_256", "9", "16", "28500", "637000"));
			Rows.Add(new ProductGrowthRatesRow("ID_257", "9", "17", "32800", "796000"));
			Rows.Add(new ProductGrowthRatesRow("ID_258", "9", "18", "37700", "995000"));
			Rows.Add(new ProductGrowthRatesRow("ID_259", "9", "19", "43300", "1240000"));
			Rows.Add(new ProductGrowthRatesRow("ID_260", "9", "20", "49800", "1550000"));
			Rows.Add(new ProductGrowthRatesRow("ID_261", "9", "21", "57300", "1940000"));
			Rows.Add(new ProductGrowthRatesRow("ID_262", "9", "22", "65900", "2430000"));
			Rows.Add(new ProductGrowthRatesRow("ID_263", "9", "23", "75800", "3040000"));
			Rows.Add(new ProductGrowthRatesRow("ID_264", "9", "24", "87100", "3790000"));
			Rows.Add(new ProductGrowthRatesRow("ID_265", "9", "25", "100000", "4740000"));
			Rows.Add(new ProductGrowthRatesRow("ID_266", "9", "26", "115000", "5930000"));
			Rows.Add(new ProductGrowthRatesRow("ID_267", "9", "27", "132000", "7410000"));
			Rows.Add(new ProductGrowthRatesRow("ID_268", "9", "28", "152000", "9260000"));
			Rows.Add(new ProductGrowthRatesRow("ID_269", "9", "29", "175000", "11600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_270", "9", "30", "202000", "14500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_271", "10", "1", "4000", "800000"));
			Rows.Add(new ProductGrowthRatesRow("ID_272", "10", "2", "4600", "32000"));
			Rows.Add(new ProductGrowthRatesRow("ID_273", "10", "3", "5290", "40000"));
			Rows.Add(new ProductGrowthRatesRow("ID_274", "10", "4", "6080", "50000"));
			Rows.Add(new ProductGrowthRatesRow("ID_275", "10", "5", "7000", "62500"));
			Rows.Add(new ProductGrowthRatesRow("ID_276", "10", "6", "8050", "78100"));
			Rows.Add(new ProductGrowthRatesRow("ID_277", "10", "7", "9250", "97700"));
			Rows.Add(new ProductGrowthRatesRow("ID_278", "10", "8", "10600", "122000"));
			Rows.Add(new ProductGrowthRatesRow("ID_279", "10", "9", "12200", "153000"));
			Rows.Add(new ProductGrowthRatesRow("ID_280", "10", "10", "14100", "191000"));
			Rows.Add(new ProductGrowthRatesRow("ID_281", "10", "11", "16200", "238000"));
			Rows.Add(new ProductGrowthRatesRow("ID_282", "10", "12", "18600", "298000"));
			Rows.Add(new ProductGrowthRatesRow("ID_283", "10", "13", "21400", "373000"));
			Rows.Add(new ProductGrowthRatesRow("ID_284", "10", "14", "24600", "466000"));
			Rows.Add(new ProductGrowthRatesRow("ID_285", "10", "15", "28300", "582000"));
			Rows.Add(new ProductGrowthRatesRow("ID_286", "10", "16", "32500", "728000"));
			Rows.Add(new ProductGrowthRatesRow("ID_287", "10", "17", "37400", "909000"));
			Rows.Add(new ProductGrowthRatesRow("ID_288", "10", "18", "43000", "1140000"));
			Rows.Add(new ProductGrowthRatesRow("ID_289", "10", "19", "49500", "1420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_290", "10", "20", "56900", "1780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_291", "10", "21", "65500", "2220000"));
			Rows.Add(new ProductGrowthRatesRow("ID_292", "10", "22", "75300", "2780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_293", "10", "23", "86600", "3470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_294", "10", "24", "99600", "4340000"));
			Rows.Add(new ProductGrowthRatesRow("ID_295", "10", "25", "115000", "5420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_296", "10", "26", "132000", "6780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_297", "10", "27", "151000", "8470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_298", "10", "28", "174000", "10600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_299", "10", "29", "200000", "13200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_300", "10", "30", "230000", "16500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_301", "11", "1", "5000", "1000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_302", "11", "2", "5750", "40000"));
			Rows.Add(new ProductGrowthRatesRow("ID_303", "11", "3", "6610", "50000"));
			Rows.Add(new ProductGrowthRatesRow("ID_304", "11", "4", "7600", "62500"));
			Rows.Add(new ProductGrowthRatesRow("ID_305", "11", "5", "8750", "78100"));
			Rows.Add(new ProductGrowthRatesRow("ID_306", "11", "6", "10100", "97700"));
			Rows.Add(new ProductGrowthRatesRow("ID_307", "11", "7", "11600", "122000"));
			Rows.Add(new ProductGrowthRatesRow("ID_308", "11", "8", "13300", "153000"));
			Rows.Add(new ProductGrowthRatesRow("ID_309", "11", "9", "15300", "191000"));
			Rows.Add(new ProductGrowthRatesRow("ID_310", "11", "10", "17600", "238000"));
			Rows.Add(new ProductGrowthRatesRow("ID_311", "11", "11", "20200", "298000"));
			Rows.Add(new ProductGrowthRatesRow("ID_312", "11", "12", "23300", "373000"));
			Rows.Add(new ProductGrowthRatesRow("ID_313", "11", "13", "26800", "466000"));
			Rows.Add(new ProductGrowthRatesRow("ID_314", "11", "14", "30800", "582000"));
			Rows.Add(new ProductGrowthRatesRow("ID_315", "11", "15", "35400", "728000"));
			Rows.Add(new ProductGrowthRatesRow("ID_316", "11", "16", "40700", "909000"));
			Rows.Add(new ProductGrowthRatesRow("ID_317", "11", "17", "46800", "1140000"));
			Rows.Add(new ProductGrowthRatesRow("ID_318", "11", "18", "53800", "1420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_319", "11", "19", "61900", "1780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_320", "11", "20", "71200", "2220000"));
			Rows.Add(new ProductGrowthRatesRow("ID_321", "11", "21", "81800", "2780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_322", "11", "22", "94100", "3470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_323", "11", "23", "108000", "4340000"));
			Rows.Add(new ProductGrowthRatesRow("ID_324", "11", "24", "124000", "5420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_325", "11", "25", "143000", "6780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_326", "11", "26", "165000", "8470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_327", "11", "27", "189000", "10600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_328", "11", "28", "218000", "13200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_329", "11", "29", "250000", "16500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_330", "11", "30", "288000", "20700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_331", "12", "1", "15000", "8000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_332", "12", "2", "17300", "120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_333", "12", "3", "19800", "150000"));
			Rows.Add(new ProductGrowthRatesRow("ID_334", "12", "4", "22800", "188000"));
			Rows.Add(new ProductGrowthRatesRow("ID_335", "12", "5", "26200", "234000"));
			Rows.Add(new ProductGrowthRatesRow("ID_336", "12", "6", "30200", "293000"));
			Rows.Add(new ProductGrowthRatesRow("ID_337", "12", "7", "34700", "366000"));
			Rows.Add(new ProductGrowthRatesRow("ID_338", "12", "8", "39900", "458000"));
			Rows.Add(new ProductGrowthRatesRow("ID_339", "12", "9", "45900", "572000"));
			Rows.Add(new ProductGrowthRatesRow("ID_340", "12", "10", "52800", "715000"));
			Rows.Add(new ProductGrowthRatesRow("ID_341", "12", "11", "60700", "894000"));
			Rows.Add(new ProductGrowthRatesRow("ID_342", "12", "12", "69800", "1120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_343", "12", "13", "80300", "1400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_344", "12", "14", "92300", "1750000"));
			Rows.Add(new ProductGrowthRatesRow("ID_345", "12", "15", "106000", "2180000"));
			Rows.Add(new ProductGrowthRatesRow("ID_346", "12", "16", "122000", "2730000"));
			Rows.Add(new ProductGrowthRatesRow("ID_347", "12", "17", "140000", "3410000"));
			Rows.Add(new ProductGrowthRatesRow("ID_348", "12", "18", "161000", "4260000"));
			Rows.Add(new ProductGrowthRatesRow("ID_349", "12", "19", "186000", "5330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_350", "12", "20", "213000", "6660000"));
			Rows.Add(new ProductGrowthRatesRow("ID_351", "12", "21", "245000", "8330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_352", "12", "22", "282000", "10400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_353", "12", "23", "325000", "13000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_354", "12", "24", "373000", "16300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_355", "12", "25", "429000", "20300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_356", "12", "26", "494000", "25400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_357", "12", "27", "568000", "31800000"));
			Rows.Add(new ProductGrowthRatesRow("ID_358", "12", "28", "653000", "39700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_359", "12", "29", "751000", "49600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_360", "12", "30", "864000", "62000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_361", "13", "1", "18000", "10000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_362", "13", "2", "20700", "144000"));
			Rows.Add(new ProductGrowthRatesRow("ID_363", "13", "3", "23800", "180000"));
			Rows.Add(new ProductGrowthRatesRow("ID_364", "13", "4", "27400", "225000"));
			Rows.Add(new ProductGrowthRatesRow("ID_365", "13", "5", "31500", "281000"));
			Rows.Add(new ProductGrowthRatesRow("ID_366", "13", "6", "36200", "352000"));
			Rows.Add(new ProductGrowthRatesRow("ID_367", "13", "7", "41600", "439000"));
			Rows.Add(new ProductGrowthRatesRow("ID_368", "13", "8", "47900", "549000"));
			Rows.Add(new ProductGrowthRatesRow("ID_369", "13", "9", "55100", "687000"));
			Rows.Add(new ProductGrowthRatesRow("ID_370", "13", "10", "63300", "858000"));
			Rows.Add(new ProductGrowthRatesRow("ID_371", "13", "11", "72800", "1070000"));
			Rows.Add(new ProductGrowthRatesRow("ID_372", "13", "12", "83700", "1340000"));
			Rows.Add(new ProductGrowthRatesRow("ID_373", "13", "13", "96300", "1680000"));
			Rows.Add(new ProductGrowthRatesRow("ID_374", "13", "14", "111000", "2100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_375", "13", "15", "127000", "2620000"));
			Rows.Add(new ProductGrowthRatesRow("ID_376", "13", "16", "146000", "3270000"));
			Rows.Add(new ProductGrowthRatesRow("ID_377", "13", "17", "168000", "4090000"));
			Rows.Add(new ProductGrowthRatesRow("ID_378", "13", "18", "194000", "5120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_379", "13", "19", "223000", "6390000"));
			Rows.Add(new ProductGrowthRatesRow("ID_380", "13", "20", "256000", "7990000"));
			Rows.Add(new ProductGrowthRatesRow("ID_381", "13", "21", "295000", "9990000"));
			Rows.Add(new ProductGrowthRatesRow("ID_382", "13", "22", "339000", "12500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_383", "13", "23", "390000", "15600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_384", "13", "24", "448000", "19500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_385", "13", "25", "515000", "24400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_386", "13", "26", "593000", "30500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_387", "13", "27", "681000", "38100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_388", "13", "28", "784000", "47600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_389", "13", "29", "901000", "59600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_390", "13", "30", "1040000", "74400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_391", "14", "1", "21000", "12000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_392", "14", "2", "24100", "168000"));
			Rows.Add(new ProductGrowthRatesRow("ID_393", "14", "3", "27800", "210000"));
			Rows.Add(new ProductGrowthRatesRow("ID_394", "14", "4", "31900", "263000"));
			Rows.Add(new ProductGrowthRatesRow("ID_395", "14", "5", "36700", "328000"));
			Rows.Add(new ProductGrowthRatesRow("ID_396", "14", "6", "42200", "410000"));
			Rows.Add(new ProductGrowthRatesRow("ID_397", "14", "7", "48600", "513000"));
			Rows.Add(new ProductGrowthRatesRow("ID_398", "14", "8", "55900", "641000"));
			Rows.Add(new ProductGrowthRatesRow("ID_399", "14", "9", "64200", "801000"));
			Rows.Add(new ProductGrowthRatesRow("ID_400", "14", "10", "73900", "1000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_401", "14", "11", "85000", "1250000"));
			Rows.Add(new ProductGrowthRatesRow("ID_402", "14", "12", "97700", "1560000"));
			Rows.Add(new ProductGrowthRatesRow("ID_403", "14", "13", "112000", "1960000"));
			Rows.Add(new ProductGrowthRatesRow("ID_404", "14", "14", "129000", "2440000"));
			Rows.Add(new ProductGrowthRatesRow("ID_405", "14", "15", "149000", "3060000"));
			Rows.Add(new ProductGrowthRatesRow("ID_406", "14", "16", "171000", "3820000"));
			Rows.Add(new ProductGrowthRatesRow("ID_407", "14", "17", "197000", "4770000"));
			Rows.Add(new ProductGrowthRatesRow("ID_408", "14", "18", "226000", "5970000"));
			Rows.Add(new ProductGrowthRatesRow("ID_409", "14", "19", "260000", "7460000"));
			Rows.Add(new ProductGrowthRatesRow("ID_410", "14", "20", "299000", "9330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_411", "14", "21", "344000", "11700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_412", "14", "22", "395000", "14600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_413", "14", "23", "455000", "18200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_414", "14", "24", "523000", "22800000"));
			Rows.Add(new ProductGrowthRatesRow("ID_415", "14", "25", "601000", "28500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_416", "14", "26", "691000", "35600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_417", "14", "27", "795000", "44500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_418", "14", "28", "914000", "55600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_419", "14", "29", "1050000", "69500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_420", "14", "30", "1210000", "86900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_421", "15", "1", "25000", "15000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_422", "15", "2", "28700", "200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_423", "15", "3", "33100", "250000"));
			Rows.Add(new ProductGrowthRatesRow("ID_424", "15", "4", "38000", "313000"));
			Rows.Add(new ProductGrowthRatesRow("ID_425", "15", "5", "43700", "391000"));
			Rows.Add(new ProductGrowthRatesRow("ID_426", "15", "6", "50300", "488000"));
			Rows.Add(new ProductGrowthRatesRow("ID_427", "15", "7", "57800", "610000"));
			Rows.Add(new ProductGrowthRatesRow("ID_428", "15", "8", "66500", "763000"));
			Rows.Add(new ProductGrowthRatesRow("ID_429", "15", "9", "76500", "954000"));
			Rows.Add(new ProductGrowthRatesRow("ID_430", "15", "10", "87900", "1190000"));
			Rows.Add(new ProductGrowthRatesRow("ID_431", "15", "11", "101000", "1490000"));
			Rows.Add(new ProductGrowthRatesRow("ID_432", "15", "12", "116000", "1860000"));
			Rows.Add(new ProductGrowthRatesRow("ID_433", "15", "13", "134000", "2330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_434", "15", "14", "154000", "2910000"));
			Rows.Add(new ProductGrowthRatesRow("ID_435", "15", "15", "177000", "3640000"));
			Rows.Add(new ProductGrowthRatesRow("ID_436", "15", "16", "203000", "4550000"));
			Rows.Add(new ProductGrowthRatesRow("ID_437", "15", "17", "234000", "5680000"));
			Rows.Add(new ProductGrowthRatesRow("ID_438", "15", "18", "269000", "7110000"));
			Rows.Add(new ProductGrowthRatesRow("ID_439", "15", "19", "309000", "8880000"));
			Rows.Add(new ProductGrowthRatesRow("ID_440", "15", "20", "356000", "11100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_441", "15", "21", "409000", "13900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_442", "15", "22", "471000", "17300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_443", "15", "23", "541000", "21700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_444", "15", "24", "622000", "27100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_445", "15", "25", "716000", "33900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_446", "15", "26", "823000", "42400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_447", "15", "27", "946000", "52900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_448", "15", "28", "1090000", "66200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_449", "15", "29", "1250000", "82700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_450", "15", "30", "1440000", "103000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_451", "16", "1", "250", "2000"));
			Rows.Add(new ProductGrowthRatesRow("ID_452", "16", "2", "288", "2000"));
			Rows.Add(new ProductGrowthRatesRow("ID_453", "16", "3", "331", "2500"));
			Rows.Add(new ProductGrowthRatesRow("ID_454", "16", "4", "380", "3130"));
			Rows.Add(new ProductGrowthRatesRow("ID_455", "16", "5", "437", "3910"));
			Rows.Add(new ProductGrowthRatesRow("ID_456", "16", "6", "503", "4880"));
			Rows.Add(new ProductGrowthRatesRow("ID_457", "16", "7", "578", "6100"));
			Rows.Add(new ProductGrowthRatesRow("ID_458", "16", "8", "665", "7630"));
			Rows.Add(new ProductGrowthRatesRow("ID_459", "16", "9", "765", "9540"));
			Rows.Add(new ProductGrowthRatesRow("ID_460", "16", "10", "879", "11900"));
			Rows.Add(new ProductGrowthRatesRow("ID_461", "16", "11", "1010", "14900"));
			Rows.Add(new ProductGrowthRatesRow("ID_462", "16", "12", "1160", "18600"));
			Rows.Add(new ProductGrowthRatesRow("ID_463", "16", "13", "1340", "23300"));
			Rows.Add(new ProductGrowthRatesRow("ID_464", "16", "14", "1540", "29100"));
			Rows.Add(new ProductGrowthRatesRow("ID_465", "16", "15", "1770", "36400"));
			Rows.Add(new ProductGrowthRatesRow("ID_466", "16", "16", "2030", "45500"));
			Rows.Add(new ProductGrowthRatesRow("ID_467", "16", "17", "2340", "56800"));
			Rows.Add(new ProductGrowthRatesRow("ID_468", "16", "18", "2690", "71100"));
			Rows.Add(new ProductGrowthRatesRow("ID_469", "16", "19", "3090", "88800"));
			Rows.Add(new ProductGrowthRatesRow("ID_470", "16", "20", "3560", "111000"));
			Rows.Add(new ProductGrowthRatesRow("ID_471", "16", "21", "4090", "139000"));
			Rows.Add(new ProductGrowthRatesRow("ID_472", "16", "22", "4710", "173000"));
			Rows.Add(new ProductGrowthRatesRow("ID_473", "16", "23", "5410", "217000"));
			Rows.Add(new ProductGrowthRatesRow("ID_474", "16", "24", "6220", "271000"));
			Rows.Add(new ProductGrowthRatesRow("ID_475", "16", "25", "7160", "339000"));
			Rows.Add(new ProductGrowthRatesRow("ID_476", "16", "26", "8230", "424000"));
			Rows.Add(new ProductGrowthRatesRow("ID_477", "16", "27", "9460", "529000"));
			Rows.Add(new ProductGrowthRatesRow("ID_478", "16", "28", "10900", "662000"));
			Rows.Add(new ProductGrowthRatesRow("ID_479", "16", "29", "12500", "827000"));
			Rows.Add(new ProductGrowthRatesRow("ID_480", "16", "30", "14400", "1030000"));
			Rows.Add(new ProductGrowthRatesRow("ID_481", "17", "1", "400", "8000"));
			Rows.Add(new ProductGrowthRatesRow("ID_482", "17", "2", "460", "3200"));
			Rows.Add(new ProductGrowthRatesRow("ID_483", "17", "3", "529", "4000"));
			Rows.Add(new ProductGrowthRatesRow("ID_484", "17", "4", "608", "5000"));
			Rows.Add(new ProductGrowthRatesRow("ID_485", "17", "5", "700", "6250"));
			Rows.Add(new ProductGrowthRatesRow("ID_486", "17", "6", "805", "7810"));
			Rows.Add(new ProductGrowthRatesRow("ID_487", "17", "7", "925", "9770"));
			Rows.Add(new ProductGrowthRatesRow("ID_488", "17", "8", "1060", "12200"));
			Rows.Add(new ProductGrowthRatesRow("ID_489", "17", "9", "1220", "15300"));
			Rows.Add(new ProductGrowthRatesRow("ID_490", "17", "10", "1410", "19100"));
			Rows.Add(new ProductGrowthRatesRow("ID_491", "17", "11", "1620", "23800"));
			Rows.Add(new ProductGrowthRatesRow("ID_492", "17", "12", "1860", "29800"));
			Rows.Add(new ProductGrowthRatesRow("ID_493", "17", "13", "2140", "37300"));
			Rows.Add(new ProductGrowthRatesRow("ID_494", "17", "14", "2460", "46600"));
			Rows.Add(new ProductGrowthRatesRow("ID_495", "17", "15", "2830", "58200"));
			Rows.Add(new ProductGrowthRatesRow("ID_496", "17", "16", "3250", "72800"));
			Rows.Add(new ProductGrowthRatesRow("ID_497", "17", "17", "3740", "90900"));
			Rows.Add(new ProductGrowthRatesRow("ID_498", "17", "18", "4300", "114000"));
			Rows.Add(new ProductGrowthRatesRow("ID_499", "17", "19", "4950", "142000"));
			Rows.Add(new ProductGrowthRatesRow("ID_500", "17", "20", "5690", "178000"));
			Rows.Add(new ProductGrowthRatesRow("ID_501", "17", "21", "6550", "222000"));
			Rows.Add(new ProductGrowthRatesRow("ID_502", "17", "22", "7530", "278000"));
			Rows.Add(new ProductGrowthRatesRow("ID_503", "17", "23", "8660", "347000"));
			Rows.Add(new ProductGrowthRatesRow("ID_504", "17", "24", "9960", "434000"));
			Rows.Add(new ProductGrowthRatesRow("ID_505", "17", "25", "11500", "542000"));
			Rows.Add(new ProductGrowthRatesRow("ID_506", "17", "26", "13200", "678000"));
			Rows.Add(new ProductGrowthRatesRow("ID_507", "17", "27", "15100", "847000"));
			Rows.Add(new ProductGrowthRatesRow("ID_508", "17", "28", "17400", "1060000"));
			Rows.Add(new ProductGrowthRatesRow("ID_509", "17", "29", "20000", "1320000"));
			Rows.Add(new ProductGrowthRatesRow("ID_510", "17", "30", "23000", "1650000"));
			Rows.Add(new ProductGrowthRatesRow("ID_511", "18", "1", "700", "35000"));
			Rows.Add(new ProductGrowthRatesRow("ID_512", "18", "2", "805", "5600"));
			Rows.Add(new ProductGrowthRatesRow("ID_513", "18", "3", "926", "7000"));
			Rows.Add(new ProductGrowthRatesRow("ID_514", "18", "4", "1060", "8750"));
			Rows.Add(new ProductGrowthRatesRow("ID_515", "18", "5", "1220", "10900"));
			Rows.Add(new ProductGrowthRatesRow("ID_516", "18", "6", "1410", "13700"));
			Rows.Add(new ProductGrowthRatesRow("ID_517", "18", "7", "1620", "17100"));
			Rows.Add(new ProductGrowthRatesRow("ID_518", "18", "8", "1860", "21400"));
			Rows.Add(new ProductGrowthRatesRow("ID_519", "18", "9", "2140", "26700"));
			Rows.Add(new ProductGrowthRatesRow("ID_520", "18", "10", "2460", "33400"));
			Rows.Add(new ProductGrowthRatesRow("ID_521", "18", "11", "2830", "41700"));
			Rows.Add(new ProductGrowthRatesRow("ID_522", "18", "12", "3260", "52200"));
			Rows.Add(new ProductGrowthRatesRow("ID_523", "18", "13", "3750", "65200"));
			Rows.Add(new ProductGrowthRatesRow("ID_524", "18", "14", "4310", "81500"));
			Rows.Add(new ProductGrowthRatesRow("ID_525", "18", "15", "4950", "102000"));
			Rows.Add(new ProductGrowthRatesRow("ID_526", "18", "16", "5700", "127000"));
			Rows.Add(new ProductGrowthRatesRow("ID_527", "18", "17", "6550", "159000"));
			Rows.Add(new ProductGrowthRatesRow("ID_528", "18", "18", "7530", "199000"));
			Rows.Add(new ProductGrowthRatesRow("ID_529", "18", "19", "8660", "249000"));
			Rows.Add(new ProductGrowthRatesRow("ID_530", "18", "20", "9960", "311000"));
			Rows.Add(new ProductGrowthRatesRow("ID_531", "18", "21", "11500", "389000"));
			Rows.Add(new ProductGrowthRatesRow("ID_532", "18", "22", "13200", "486000"));
			Rows.Add(new ProductGrowthRatesRow("ID_533", "18", "23", "15200", "607000"));
			Rows.Add(new ProductGrowthRatesRow("ID_534", "18", "24", "17400", "759000"));
			Rows.Add(new ProductGrowthRatesRow("ID_535", "18", "25", "20000", "949000"));
			Rows.Add(new ProductGrowthRatesRow("ID_536", "18", "26", "23000", "1190000"));
			Rows.Add(new ProductGrowthRatesRow("ID_537", "18", "27", "26500", "1480000"));
			Rows.Add(new ProductGrowthRatesRow("ID_538", "18", "28", "30500", "1850000"));
			Rows.Add(new ProductGrowthRatesRow("ID_539", "18", "29", "35000", "2320000"));
			Rows.Add(new ProductGrowthRatesRow("ID_540", "18", "30", "40300", "2900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_541", "19", "1", "900", "45000"));
			Rows.Add(new ProductGrowthRatesRow("ID_542", "19", "2", "1040", "7200"));
			Rows.Add(new ProductGrowthRatesRow("ID_543", "19", "3", "1190", "9000"));
			Rows.Add(new ProductGrowthRatesRow("ID_544", "19", "4", "1370", "11300"));
			Rows.Add(new ProductGrowthRatesRow("ID_545", "19", "5", "1570", "14100"));
			Rows.Add(new ProductGrowthRatesRow("ID_546", "19", "6", "1810", "17600"));
			Rows.Add(new ProductGrowthRatesRow("ID_547", "19", "7", "2080", "22000"));
			Rows.Add(new ProductGrowthRatesRow("ID_548", "19", "8", "2390", "27500"));
			Rows.Add(new ProductGrowthRatesRow("ID_549", "19", "9", "2750", "34300"));
			Rows.Add(new ProductGrowthRatesRow("ID_550", "19", "10", "3170", "42900"));
			Rows.Add(new ProductGrowthRatesRow("ID_551", "19", "11", "3640", "53600"));
			Rows.Add(new ProductGrowthRatesRow("ID_552", "19", "12", "4190", "67100"));
			Rows.Add(new ProductGrowthRatesRow("ID_553", "19", "13", "4820", "83800"));
			Rows.Add(new ProductGrowthRatesRow("ID_554", "19", "14", "5540", "105000"));
			Rows.Add(new ProductGrowthRatesRow("ID_555", "19", "15", "6370", "131000"));
			Rows.Add(new ProductGrowthRatesRow("ID_556", "19", "16", "7320", "164000"));
			Rows.Add(new ProductGrowthRatesRow("ID_557", "19", "17", "8420", "205000"));
			Rows.Add(new ProductGrowthRatesRow("ID_558", "19", "18", "9690", "256000"));
			Rows.Add(new ProductGrowthRatesRow("ID_559", "19", "19", "11100", "320000"));
			Rows.Add(new ProductGrowthRatesRow("ID_560", "19", "20", "12800", "400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_561", "19", "21", "14700", "500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_562", "19", "22", "16900", "625000"));
			Rows.Add(new ProductGrowthRatesRow("ID_563", "19", "23", "19500", "781000"));
			Rows.Add(new ProductGrowthRatesRow("ID_564", "19", "24", "22400", "976000"));
			Rows.Add(new ProductGrowthRatesRow("ID_565", "19", "25", "25800", "1220000"));
			Rows.Add(new ProductGrowthRatesRow("ID_566", "19", "26", "29600", "1520000"));
			Rows.Add(new ProductGrowthRatesRow("ID_567", "19", "27", "34100", "1910000"));
			Rows.Add(new ProductGrowthRatesRow("ID_568", "19", "28", "39200", "2380000"));
			Rows.Add(new ProductGrowthRatesRow("ID_569", "19", "29", "45100", "2980000"));
			Rows.Add(new ProductGrowthRatesRow("ID_570", "19", "30", "51800", "3720000"));
			Rows.Add(new ProductGrowthRatesRow("ID_571", "20", "1", "3200", "650000"));
			Rows.Add(new ProductGrowthRatesRow("ID_572", "20", "2", "3680", "25600"));
			Rows.Add(new ProductGrowthRatesRow("ID_573", "20", "3", "4230", "32000"));
			Rows.Add(new ProductGrowthRatesRow("ID_574", "20", "4", "4870", "40000"));
			Rows.Add(new ProductGrowthRatesRow("ID_575", "20", "5", "5600", "50000"));
			Rows.Add(new ProductGrowthRatesRow("ID_576", "20", "6", "6440", "62500"));
			Rows.Add(new ProductGrowthRatesRow("ID_577", "20", "7", "7400", "78100"));
			Rows.Add(new ProductGrowthRatesRow("ID_578", "20", "8", "8510", "97700"));
			Rows.Add(new ProductGrowthRatesRow("ID_579", "20", "9", "9790", "122000"));
			Rows.Add(new ProductGrowthRatesRow("ID_580", "20", "10", "11300", "153000"));
			Rows.Add(new ProductGrowthRatesRow("ID_581", "20", "11", "12900", "191000"));
			Rows.Add(new ProductGrowthRatesRow("ID_582", "20", "12", "14900", "238000"));
			Rows.Add(new ProductGrowthRatesRow("ID_583", "20", "13", "17100", "298000"));
			Rows.Add(new ProductGrowthRatesRow("ID_584", "20", "14", "19700", "373000"));
			Rows.Add(new ProductGrowthRatesRow("ID_585", "20", "15", "22600", "466000"));
			Rows.Add(new ProductGrowthRatesRow("ID_586", "20", "16", "26000", "582000"));
			Rows.Add(new ProductGrowthRatesRow("ID_587", "20", "17", "29900", "728000"));
			Rows.Add(new ProductGrowthRatesRow("ID_588", "20", "18", "34400", "909000"));
			Rows.Add(new ProductGrowthRatesRow("ID_589", "20", "19", "39600", "1140000"));
			Rows.Add(new ProductGrowthRatesRow("ID_590", "20", "20", "45500", "1420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_591", "20", "21", "52400", "1780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_592", "20", "22", "60200", "2220000"));
			Rows.Add(new ProductGrowthRatesRow("ID_593", "20", "23", "69300", "2780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_594", "20", "24", "79700", "3470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_595", "20", "25", "91600", "4340000"));
			Rows.Add(new ProductGrowthRatesRow("ID_596", "20", "26", "105000", "5420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_597", "20", "27", "121000", "6780000"));
			Rows.Add(new ProductGrowthRatesRow("ID_598", "20", "28", "139000", "8470000"));
			Rows.Add(new ProductGrowthRatesRow("ID_599", "20", "29", "160000", "10600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_600", "20", "30", "184000", "13200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_601", "21", "1", "3800", "750000"));
			Rows.Add(new ProductGrowthRatesRow("ID_602", "21", "2", "4370", "30400"));
			Rows.Add(new ProductGrowthRatesRow("ID_603", "21", "3", "5030", "38000"));
			Rows.Add(new ProductGrowthRatesRow("ID_604", "21", "4", "5780", "47500"));
			Rows.Add(new ProductGrowthRatesRow("ID_605", "21", "5", "6650", "59400"));
			Rows.Add(new ProductGrowthRatesRow("ID_606", "21", "6", "7640", "74200"));
			Rows.Add(new ProductGrowthRatesRow("ID_607", "21", "7", "8790", "92800"));
			Rows.Add(new ProductGrowthRatesRow("ID_608", "21", "8", "10100", "116000"));
			Rows.Add(new ProductGrowthRatesRow("ID_609", "21", "9", "11600", "145000"));
			Rows.Add(new ProductGrowthRatesRow("ID_610", "21", "10", "13400", "181000"));
			Rows.Add(new ProductGrowthRatesRow("ID_611", "21", "11", "15400", "226000"));
			Rows.Add(new ProductGrowthRatesRow("ID_612", "21", "12", "17700", "283000"));
			Rows.Add(new ProductGrowthRatesRow("ID_613", "21", "13", "20300", "354000"));
			Rows.Add(new ProductGrowthRatesRow("ID_614", "21", "14", "23400", "442000"));
			Rows.Add(new ProductGrowthRatesRow("ID_615", "21", "15", "26900", "553000"));
			Rows.Add(new ProductGrowthRatesRow("ID_616", "21", "16", "30900", "691000"));
			Rows.Add(new ProductGrowthRatesRow("ID_617", "21", "17", "35600", "864000"));
			Rows.Add(new ProductGrowthRatesRow("ID_618", "21", "18", "40900", "1080000"));
			Rows.Add(new ProductGrowthRatesRow("ID_619", "21", "19", "47000", "1350000"));
			Rows.Add(new ProductGrowthRatesRow("ID_620", "21", "20", "54100", "1690000"));
			Rows.Add(new ProductGrowthRatesRow("ID_621", "21", "21", "62200", "2110000"));
			Rows.Add(new ProductGrowthRatesRow("ID_622", "21", "22", "71500", "2640000"));
			Rows.Add(new ProductGrowthRatesRow("ID_623", "21", "23", "82300", "3300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_624", "21", "24", "94600", "4120000"));
			Rows.Add(new ProductGrowthRatesRow("ID_625", "21", "25", "109000", "5150000"));
			Rows.Add(new ProductGrowthRatesRow("ID_626", "21", "26", "125000", "6440000"));
			Rows.Add(new ProductGrowthRatesRow("ID_627", "21", "27", "144000", "8050000"));
			Rows.Add(new ProductGrowthRatesRow("ID_628", "21", "28", "165000", "10100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_629", "21", "29", "190000", "12600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_630", "21", "30", "219000", "15700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_631", "22", "1", "16000", "9000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_632", "22", "2", "18400", "128000"));
			Rows.Add(new ProductGrowthRatesRow("ID_633", "22", "3", "21200", "160000"));
			Rows.Add(new ProductGrowthRatesRow("ID_634", "22", "4", "24300", "200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_635", "22", "5", "28000", "250000"));
			Rows.Add(new ProductGrowthRatesRow("ID_636", "22", "6", "32200", "313000"));
			Rows.Add(new ProductGrowthRatesRow("ID_637", "22", "7", "37000", "391000"));
			Rows.Add(new ProductGrowthRatesRow("ID_638", "22", "8", "42600", "488000"));
			Rows.Add(new ProductGrowthRatesRow("ID_639", "22", "9", "48900", "610000"));
			Rows.Add(new ProductGrowthRatesRow("ID_640", "22", "10", "56300", "763000"));
			Rows.Add(new ProductGrowthRatesRow("ID_641", "22", "11", "64700", "954000"));
			Rows.Add(new ProductGrowthRatesRow("ID_642", "22", "12", "74400", "1190000"));
			Rows.Add(new ProductGrowthRatesRow("ID_643", "22", "13", "85600", "1490000"));
			Rows.Add(new ProductGrowthRatesRow("ID_644", "22", "14", "98400", "1860000"));
			Rows.Add(new ProductGrowthRatesRow("ID_645", "22", "15", "113000", "2330000"));
			Rows.Add(new ProductGrowthRatesRow("ID_646", "22", "16", "130000", "2910000"));
			Rows.Add(new ProductGrowthRatesRow("ID_647", "22", "17", "150000", "3640000"));
			Rows.Add(new ProductGrowthRatesRow("ID_648", "22", "18", "172000", "4550000"));
			Rows.Add(new ProductGrowthRatesRow("ID_649", "22", "19", "198000", "5680000"));
			Rows.Add(new ProductGrowthRatesRow("ID_650", "22", "20", "228000", "7110000"));
			Rows.Add(new ProductGrowthRatesRow("ID_651", "22", "21", "262000", "8880000"));
			Rows.Add(new ProductGrowthRatesRow("ID_652", "22", "22", "301000", "11100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_653", "22", "23", "346000", "13900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_654", "22", "24", "398000", "17300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_655", "22", "25", "458000", "21700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_656", "22", "26", "527000", "27100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_657", "22", "27", "606000", "33900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_658", "22", "28", "697000", "42400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_659", "22", "29", "801000", "52900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_660", "22", "30", "921000", "66200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_661", "23", "1", "19000", "11000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_662", "23", "2", "21900", "152000"));
			Rows.Add(new ProductGrowthRatesRow("ID_663", "23", "3", "25100", "190000"));
			Rows.Add(new ProductGrowthRatesRow("ID_664", "23", "4", "28900", "238000"));
			Rows.Add(new ProductGrowthRatesRow("ID_665", "23", "5", "33200", "297000"));
			Rows.Add(new ProductGrowthRatesRow("ID_666", "23", "6", "38200", "371000"));
			Rows.Add(new ProductGrowthRatesRow("ID_667", "23", "7", "43900", "464000"));
			Rows.Add(new ProductGrowthRatesRow("ID_668", "23", "8", "50500", "580000"));
			Rows.Add(new ProductGrowthRatesRow("ID_669", "23", "9", "58100", "725000"));
			Rows.Add(new ProductGrowthRatesRow("ID_670", "23", "10", "66800", "906000"));
			Rows.Add(new ProductGrowthRatesRow("ID_671", "23", "11", "76900", "1130000"));
			Rows.Add(new ProductGrowthRatesRow("ID_672", "23", "12", "88400", "1420000"));
			Rows.Add(new ProductGrowthRatesRow("ID_673", "23", "13", "102000", "1770000"));
			Rows.Add(new ProductGrowthRatesRow("ID_674", "23", "14", "117000", "2210000"));
			Rows.Add(new ProductGrowthRatesRow("ID_675", "23", "15", "134000", "2760000"));
			Rows.Add(new ProductGrowthRatesRow("ID_676", "23", "16", "155000", "3460000"));
			Rows.Add(new ProductGrowthRatesRow("ID_677", "23", "17", "178000", "4320000"));
			Rows.Add(new ProductGrowthRatesRow("ID_678", "23", "18", "204000", "5400000"));
			Rows.Add(new ProductGrowthRatesRow("ID_679", "23", "19", "235000", "6750000"));
			Rows.Add(new ProductGrowthRatesRow("ID_680", "23", "20", "270000", "8440000"));
			Rows.Add(new ProductGrowthRatesRow("ID_681", "23", "21", "311000", "10500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_682", "23", "22", "358000", "13200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_683", "23", "23", "411000", "16500000"));
			Rows.Add(new ProductGrowthRatesRow("ID_684", "23", "24", "473000", "20600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_685", "23", "25", "544000", "25700000"));
			Rows.Add(new ProductGrowthRatesRow("ID_686", "23", "26", "625000", "32200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_687", "23", "27", "719000", "40200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_688", "23", "28", "827000", "50300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_689", "23", "29", "951000", "62900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_690", "23", "30", "1090000", "78600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_691", "24", "1", "22000", "13000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_692", "24", "2", "25300", "176000"));
			Rows.Add(new ProductGrowthRatesRow("ID_693", "24", "3", "29100", "220000"));
			Rows.Add(new ProductGrowthRatesRow("ID_694", "24", "4", "33500", "275000"));
			Rows.Add(new ProductGrowthRatesRow("ID_695", "24", "5", "38500", "344000"));
			Rows.Add(new ProductGrowthRatesRow("ID_696", "24", "6", "44200", "430000"));
			Rows.Add(new ProductGrowthRatesRow("ID_697", "24", "7", "50900", "537000"));
			Rows.Add(new ProductGrowthRatesRow("ID_698", "24", "8", "58500", "671000"));
			Rows.Add(new ProductGrowthRatesRow("ID_699", "24", "9", "67300", "839000"));
			Rows.Add(new ProductGrowthRatesRow("ID_700", "24", "10", "77400", "1050000"));
			Rows.Add(new ProductGrowthRatesRow("ID_701", "24", "11", "89000", "1310000"));
			Rows.Add(new ProductGrowthRatesRow("ID_702", "24", "12", "102000", "1640000"));
			Rows.Add(new ProductGrowthRatesRow("ID_703", "24", "13", "118000", "2050000"));
			Rows.Add(new ProductGrowthRatesRow("ID_704", "24", "14", "135000", "2560000"));
			Rows.Add(new ProductGrowthRatesRow("ID_705", "24", "15", "156000", "3200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_706", "24", "16", "179000", "4000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_707", "24", "17", "206000", "5000000"));
			Rows.Add(new ProductGrowthRatesRow("ID_708", "24", "18", "237000", "6250000"));
			Rows.Add(new ProductGrowthRatesRow("ID_709", "24", "19", "272000", "7820000"));
			Rows.Add(new ProductGrowthRatesRow("ID_710", "24", "20", "313000", "9770000"));
			Rows.Add(new ProductGrowthRatesRow("ID_711", "24", "21", "360000", "12200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_712", "24", "22", "414000", "15300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_713", "24", "23", "476000", "19100000"));
			Rows.Add(new ProductGrowthRatesRow("ID_714", "24", "24", "548000", "23900000"));
			Rows.Add(new ProductGrowthRatesRow("ID_715", "24", "25", "630000", "29800000"));
			Rows.Add(new ProductGrowthRatesRow("ID_716", "24", "26", "724000", "37300000"));
			Rows.Add(new ProductGrowthRatesRow("ID_717", "24", "27", "833000", "46600000"));
			Rows.Add(new ProductGrowthRatesRow("ID_718", "24", "28", "958000", "58200000"));
			Rows.Add(new ProductGrowthRatesRow("ID_719", "24", "29", "1100000", "72800000"));
			Rows.Add(new ProductGrowthRatesRow("ID_720", "24", "30", "1270000", "91000000"));
		}

		public static ProductGrowthRates Instance
		{
			get
			{
				return NestedProductGrowthRates.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)(ProductGrowthRates.rowIds)Enum.Parse(typeof(ProductGrowthRates.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return genRow;
		}

		public IGoogle2uRow GetGenRow(ProductGrowthRates.rowIds in_RowID)
		{
			IGoogle2uRow genRow = null;
			try
			{
				genRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return genRow;
		}

		public ProductGrowthRatesRow GetRow(ProductGrowthRates.rowIds in_RowID)
		{
			ProductGrowthRatesRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return spreadSheetRow;
		}

		public ProductGrowthRatesRow GetRow(string in_RowString)
		{
			ProductGrowthRatesRow spreadSheetRow = null;
			try
			{
				spreadSheetRow = Rows[(int)(ProductGrowthRates.rowIds)Enum.Parse(typeof(ProductGrowthRates.rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return spreadSheetRow;
		}

		class NestedProductGrowthRates
		{
			internal static readonly ProductGrowthRates instance;
			static NestedProductGrowthRates()
			{
				instance = new ProductGrowthRates();
			}
		}
	}
}
