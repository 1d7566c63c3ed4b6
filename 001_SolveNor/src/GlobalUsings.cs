// GeneralLib 中的公共类型在各文件中均可直接使用
global using GeneralLib;
