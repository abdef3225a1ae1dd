document.addEventListener('DOMContentLoaded', () => {
    const widget = document.getElementById('HighFormworkChartHomeWidget');
    const select = widget.querySelector('select');
    const chart = echarts.init(widget.querySelector('div'));
    moment.locale('zh-cn');

    const load = () => select.value && fetch('/api/high-formwork/records?clientId=' + select.value)
        .then(response => response.json())
        .then(result => {
            const counts = {};
            result.items.forEach(record => {
                const day = moment(record.recordTime).format('L');
                counts[day] = (counts[day] || 0) + 1;
            });
            chart.setOption({ xAxis: { data: Object.keys(counts) }, yAxis: { minInterval: 1 }, series: [{ type: 'bar', data: Object.values(counts) }] });
        });

    select.addEventListener('change', load);
    load();
});
