angular.module("umbraco").controller("Bellenor.DashboardController", function ($sce, bellenorService) {
    var vm = this;
    bellenorService.getSettings().then(function (settings) {
        vm.source = $sce.trustAsResourceUrl(settings.source + settings.id);
    });
});
